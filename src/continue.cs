/*
 * Clicking this object loads the scene index that onGemReached saved under ActiveLevel, or scene 0
 * if none was saved.
 */
using System;
using UnityEngine;

[Serializable]
public class @continue : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		Application.LoadLevel(PlayerPrefs.GetInt("ActiveLevel"));
	}

	public virtual void Main()
	{
	}
}
