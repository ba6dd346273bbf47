/*
 * Stores 1 under the Activate pref once, when this component starts in a scene.
 */
using System;
using UnityEngine;

[Serializable]
public class AdControl : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.SetInt("Activate", 1);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
