/*
 * Moves this object with the arrow keys at 3.14 units per second on each held axis, animating only
 * while moving, and reloads the current level on contact with a BadGuy2.
 */
using System;
using UnityEngine;

[Serializable]
public class PenguinControls : MonoBehaviour
{
	public Animator animCTRL;

	public bool ScaleLeft;

	public virtual void Start()
	{
		// The animator starts off, so the sprite stays still until the first key press.
		this.animCTRL.enabled = false;
	}

	public virtual void Update()
	{
		if (Input.GetKey(KeyCode.UpArrow))
		{
			Vector3 position = this.transform.position;
			position.y += 3.14f * Time.deltaTime;
			this.transform.position = position;
			this.animCTRL.enabled = true;
		}
		if (Input.GetKey(KeyCode.DownArrow))
		{
			Vector3 position = this.transform.position;
			position.y -= 3.14f * Time.deltaTime;
			this.transform.position = position;
			this.animCTRL.enabled = true;
		}
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			Vector3 position = this.transform.position;
			position.x -= 3.14f * Time.deltaTime;
			this.transform.position = position;
			this.animCTRL.enabled = true;
		}
		if (Input.GetKey(KeyCode.RightArrow))
		{
			Vector3 position = this.transform.position;
			position.x += 3.14f * Time.deltaTime;
			this.transform.position = position;
			this.animCTRL.enabled = true;
		}
		// Runs after the movement checks, so a key released this frame turns the animator off; a
		// still-held arrow turns it back on next frame.
		if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.DownArrow))
		{
			this.animCTRL.enabled = false;
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "BadGuy2")
		{
			UnityEngine.Object.Destroy(this.gameObject);
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public virtual void Main()
	{
	}
}
