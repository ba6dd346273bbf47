/*
 * Each RepeatButton call moves the penguin right by Time.deltaTime units, so calling it every
 * frame while held gives one unit per second.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class movPengu : MonoBehaviour
{
	public Button MovPengu;

	public GameObject penguin;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void RepeatButton()
	{
		Vector3 position = penguin.transform.position;
		position.x += 1 * Time.deltaTime;
		penguin.transform.position = position;
		Debug.Log("Repeat Button Count");
	}

	public virtual void Main()
	{
	}
}
