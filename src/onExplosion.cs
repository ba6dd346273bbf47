/*
 * Removes itself and the linked BadGuy after half a second; until then its 2D contacts destroy
 * DestructibleWall, Gem and BadGuy2 objects, and a Player contact destroys the player and reloads
 * the level.
 */
using System;
using UnityEngine;

[Serializable]
public class onExplosion : MonoBehaviour
{
	public float timer;

	public GameObject BadGuy;

	public virtual void Start()
	{
		this.timer = 0;
	}

	public virtual void Update()
	{
		this.timer += Time.deltaTime;
		// The timer grows by deltaTime, so at 60 fps this passes after about 30 frames.
		if (this.timer > 0.5f)
		{
			UnityEngine.Object.Destroy(this.gameObject);
			UnityEngine.Object.Destroy(this.BadGuy);
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "DestructibleWall")
		{
			UnityEngine.Object.Destroy(col.gameObject);
		}
		if (col.gameObject.tag == "Gem")
		{
			UnityEngine.Object.Destroy(col.gameObject);
		}
		if (col.gameObject.tag == "BadGuy2")
		{
			UnityEngine.Object.Destroy(col.gameObject);
		}
		if (col.gameObject.tag == "Player")
		{
			UnityEngine.Object.Destroy(col.gameObject);
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public virtual void Main()
	{
	}
}
