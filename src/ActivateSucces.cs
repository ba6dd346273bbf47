using System;
using UnityEngine;

[Serializable]
public class ActivateSucces : MonoBehaviour
{
	public virtual void Start()
	{
	}

	/// <summary>
	/// Visibility follows the stored flag every frame, so setting the pref is enough to show or
	/// hide this object; only its renderer is switched, so this keeps running while hidden.
	/// </summary>
	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("ActivateSuccess") == 1)
		{
			this.gameObject.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			this.gameObject.GetComponent<Renderer>().enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
