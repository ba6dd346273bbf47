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
	/// hide this object.
	/// </summary>
	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("ActivateSuccess") == 1)
		{
			this.gameObject.SetActive(true);
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}

	public virtual void Main()
	{
	}
}
