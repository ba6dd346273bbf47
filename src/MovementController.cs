/*
 * Moves a separate Player object while this collider is held with the mouse: a press starts its
 * animator and, with changeDir, mirrors it; each drag frame shifts it by MovX and MovY; a release
 * stops the animator and mirrors it back.
 */
using System;
using UnityEngine;

[Serializable]
public class MovementController : MonoBehaviour
{
	public GameObject Player;

	public Animator animCTRL;

	public float MovX;

	public float MovY;

	public bool changeDir;

	public int byStatus;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		Debug.Log("## User has just pressed a mouse button ##");
		this.animCTRL.enabled = true;
		if (this.changeDir)
		{
			Vector3 localScale = Player.transform.localScale;
			// Negating the x scale mirrors the sprite, and OnMouseUp negates it again, so a full
			// press and release restores the facing.
			localScale.x *= -1;
			Player.transform.localScale = localScale;
		}
	}

	public virtual void OnMouseDrag()
	{
		Debug.Log("Dragging.js");
		Vector3 position = Player.transform.position;
		position.x += this.MovX;
		position.y += this.MovY;
		Player.transform.position = position;
	}

	public virtual void OnMouseUp()
	{
		Debug.Log("## OnMouseUp Called ##");
		this.animCTRL.enabled = false;
		if (this.changeDir)
		{
			Vector3 localScale = Player.transform.localScale;
			localScale.x *= -1;
			Player.transform.localScale = localScale;
		}
	}

	public virtual void Main()
	{
	}
}
