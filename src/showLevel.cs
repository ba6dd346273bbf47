/*
 * At start, shows the current build index in the label as Level: n followed by a backslash and 25.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class showLevel : MonoBehaviour
{
	public Text DispLevel;

	public virtual void Start()
	{
		this.DispLevel.text = "Level: " + Application.loadedLevel + "\\25";
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
