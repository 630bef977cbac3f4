using UnityEngine;
using System;

[Serializable]
public class PauseButton : MonoBehaviour
{
	public GameObject window;
	
	public GameObject player;
	
	public PauseButton()
	{
	}

	/// <summary>
	/// Player control is turned off on press, before time stops on release, so no input slips
	/// through.
	/// </summary>
	public virtual void  OnMouseDown()
	{
		player.GetComponent<PlayerController>().enabled = false;
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// A zero time scale stops the aiming line, which checks timeScale before acting.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		Time.timeScale = 0;
		print("stop Pause Use");
		window.SetActive(true);
	}
}
