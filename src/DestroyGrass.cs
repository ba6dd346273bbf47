/*
 * Deletes this object as soon as something tagged Player collides with it in 2D; other contacts
 * have no effect.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyGrass : MonoBehaviour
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
