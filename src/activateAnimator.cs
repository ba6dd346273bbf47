/*
 * Each Space press flips state and copies it to the animator's enabled flag, so the first press
 * turns animation on.
 */
using System;
using UnityEngine;

[Serializable]
public class activateAnimator : MonoBehaviour
{
	public Animator animCTRL;

	public bool state;

	public virtual void Start()
	{
		this.state = false;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			this.state = !this.state;
			this.animCTRL.enabled = this.state;
		}
	}

	public virtual void Main()
	{
	}
}
