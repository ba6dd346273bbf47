/*
 * Logs every 2D collision; a hit on a Target or BigStone2 destroys both that object and this one.
 */
using System;
using UnityEngine;

[Serializable]
public class OnExplodeAction : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		Debug.Log("Bomb is Colliding...!!!");
		if (col.gameObject.tag == "Target")
		{
			UnityEngine.Object.Destroy(col.gameObject);
			UnityEngine.Object.Destroy(this.gameObject);
		}
		// Still reached after the Destroy calls above, which Unity defers to the end of the frame.
		if (col.gameObject.tag == "BigStone2")
		{
			UnityEngine.Object.Destroy(col.gameObject);
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
