/*
 * Each frame pins this object's x and y to the floats stored under MovX and MovY, leaving z
 * unchanged; unset keys read as 0.
 */
using System;
using UnityEngine;

[Serializable]
public class cubePos : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 position = this.gameObject.transform.position;
		position.x = PlayerPrefs.GetFloat("MovX");
		position.y = PlayerPrefs.GetFloat("MovY");
		this.gameObject.transform.position = position;
	}

	public virtual void Main()
	{
	}
}
