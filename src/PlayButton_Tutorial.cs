using UnityEngine;
using System;

[Serializable]
public class PlayButton_Tutorial : MonoBehaviour
{
	public GameObject window;
	
	public GameObject player;
	
	public PlayButton_Tutorial()
	{
	}

	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Restores time scale and tutorial control, undoing PauseButton_Tutorial.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		Time.timeScale = 1;
		player.GetComponent<PlayerController_Tutorial>().enabled = true;
		window.SetActive(false);
	}
}
