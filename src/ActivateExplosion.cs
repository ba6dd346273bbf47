/*
 * Shows the assigned explosion object when this body collides in 2D, then hides it again if the
 * other object is tagged Bomb, Grass, IcyWall or Player.
 */
using System;
using UnityEngine;

[Serializable]
public class ActivateExplosion : MonoBehaviour
{
	public GameObject Explosion;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		// Enabled first, so any tag not checked below, such as BadGuy2, leaves the explosion
		// showing.
		this.Explosion.SetActive(true);
		if (col.gameObject.tag == "Bomb")
		{
			this.Explosion.SetActive(false);
		}
		if (col.gameObject.tag == "Grass")
		{
			this.Explosion.SetActive(false);
		}
		if (col.gameObject.tag == "IcyWall")
		{
			this.Explosion.SetActive(false);
		}
		if (col.gameObject.tag == "Grass")
		{
			this.Explosion.SetActive(false);
		}
		if (col.gameObject.tag == "Player")
		{
			this.Explosion.SetActive(false);
		}
		if (col.gameObject.tag == "BadGuy2")
		{
			this.Explosion.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
