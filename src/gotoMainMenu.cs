/*
 * Counts elapsed time from Start and loads the main menu scene once more than 3 seconds have
 * passed.
 */
using System;
using UnityEngine;

[Serializable]
public class gotoMainMenu : MonoBehaviour
{
	public float timer;

	public virtual void Start()
	{
		this.timer = 0;
	}

	public virtual void Update()
	{
		this.timer += Time.deltaTime;
		if (this.timer > 3)
		{
			Application.LoadLevel("main menu");
		}
	}

	public virtual void Main()
	{
	}
}
