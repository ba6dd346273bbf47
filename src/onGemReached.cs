/*
 * Records the current scene index under ActiveLevel at start, then destroys each colliding Gem and
 * counts it toward TotalGems.
 */
using System;
using UnityEngine;

[Serializable]
public class onGemReached : MonoBehaviour
{
	public GameObject SuccessDialogue;

	public int GemCount;

	public int TotalGems;

	public virtual void Start()
	{
		PlayerPrefs.SetInt("ActiveLevel", Application.loadedLevel);
		Debug.Log("Level has been saved!!");
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Gem")
		{
			GemCount++;
			Debug.Log("Gem has Reached its Destination");
			UnityEngine.Object.Destroy(col.gameObject);
			// Equality fires once: with TotalGems 3, only the third gem shows the dialogue.
			if (GemCount == TotalGems)
			{
				this.SuccessDialogue.SetActive(true);
			}
		}
	}

	public virtual void Main()
	{
	}
}
