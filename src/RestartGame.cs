/*
 * Pauses the game from a button press: the PlayerController is disabled on press, and on release
 * time is frozen and a window is shown.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable]
public class RestartGame : MonoBehaviour
{
	public GameObject window;
	public GameObject player;

	public virtual  void OnMouseDown ()
	{
		((PlayerController) this.player.GetComponent(typeof(PlayerController))).enabled = false;
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			this.gameObject.GetComponent<AudioSource>().Play();
	}

	public virtual  void OnMouseUp ()
	{
		// Freezing time here means RestartButton must set it back to 1 before its delayed reload
		// can run.
		Time.timeScale = 0f;
		this.window.SetActive(true);
	}

	public virtual 
	void Main ()
	{
	}
}
