/*
 * Patrols by moving each frame at a set velocity, reversing on every collision; hitting a
 * BigStone2 also shows an explosion and removes the stone.
 */
using System;
using UnityEngine;

[Serializable]
public class BadGuy : MonoBehaviour
{
	public GameObject Explosion;

	public int invert;

	public float speedX;

	public float speedY;

	public virtual void Start()
	{
		this.invert = 1;
	}

	public virtual void Update()
	{
		Vector3 position = this.gameObject.transform.position;
		// With speedX 2 and invert -1, x falls by 2 units per second.
		position.x += this.speedX * Time.deltaTime * this.invert;
		position.y += this.speedY * Time.deltaTime * this.invert;
		this.gameObject.transform.position = position;
	}

	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		this.invert *= -1;
		if (col.gameObject.tag == "BigStone2")
		{
			this.Explosion.SetActive(true);
			UnityEngine.Object.Destroy(col.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
