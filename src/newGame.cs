/*
 * Clicking this object resets the stored SmartyMeter value to 0 and loads the scene at build index
 * 1.
 */
using System;
using UnityEngine;

[Serializable]
public class newGame : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		PlayerPrefs.SetFloat("SmartyMeter", 0);
		Application.LoadLevel(1);
	}

	public virtual void Main()
	{
	}
}
