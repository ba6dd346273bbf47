/*
 * Deletes this object the first time an object tagged Player touches it in 2D; all other
 * collisions are ignored.
 */
using System;
using UnityEngine;

[Serializable]
public class OnGetKey : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Player")
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
