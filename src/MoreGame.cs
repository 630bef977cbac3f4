using UnityEngine;
using System;

[Serializable]
public class MoreGame : MonoBehaviour
{
	public MoreGame()
	{
	}

	public virtual void  Start()
	{
	}

	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// ShowAndGamePageLoad is a plain method here, not an IEnumerator, so starting it by name as a
	/// coroutine behaves differently from the other buttons.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		StartCoroutine("ShowAndGamePageLoad");
	}

	public virtual void  ShowAndGamePageLoad()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
	}
}
