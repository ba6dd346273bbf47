using System;
using UnityEngine;

[Serializable]
public class cubePos : MonoBehaviour
{
	public virtual void Start()
	{
	}

	/// <summary>
	/// Every frame this copies the stored MovX and MovY as an absolute position, overriding any
	/// other movement.
	/// </summary>
	public virtual void Update()
	{
		float a = PlayerPrefs.GetFloat("MovX");
		Vector3 position = this.gameObject.transform.position;
		position.x = a;
		this.gameObject.transform.position = position;
		float a2 = PlayerPrefs.GetFloat("MovY");
		Vector3 position2 = this.gameObject.transform.position;
		position2.y = a2;
		this.gameObject.transform.position = position2;
	}

	public virtual void Main()
	{
	}
}
