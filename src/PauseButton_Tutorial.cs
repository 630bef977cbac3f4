using UnityEngine;
using System;

[Serializable]
public class PauseButton_Tutorial : MonoBehaviour
{
	public GameObject window;

	public GameObject player;

	public PauseButton_Tutorial()
	{
	}

	/// <summary>
	/// Tutorial pause: control off on press, time frozen on release, matching PauseButton.
	/// </summary>
	public virtual void  OnMouseDown()
	{
		player.GetComponent<PlayerController_Tutorial>().enabled = false;
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
	}

	public virtual void  OnMouseUp()
	{
		Time.timeScale = 0;
		window.SetActive(true);
	}
}
