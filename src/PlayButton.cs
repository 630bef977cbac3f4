using UnityEngine;
using System;

[Serializable]
public class PlayButton : MonoBehaviour
{
	public GameObject window;
	
	public GameObject player;
	
	public int allAttempts;
	
	public PlayButton()
	{
	}

	/// <summary>
	/// Time stays frozen while the button is held, then resumes on release.
	/// </summary>
	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
		Time.timeScale = 0;
	}

	/// <summary>
	/// Restoring time scale and player control undoes PauseButton.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		window.SetActive(false);
		print("runnng");
		Time.timeScale = 1;
		player.GetComponent<PlayerController>().enabled = true;
	}
}
