/*
 * Restarts the current scene from a button: a sound plays on press, and on release the curtain is
 * shown and the scene reloads after a delay.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;

[Serializable]
public class RestartButton : MonoBehaviour
{
	public GameObject curtainOpen;
	public GameObject cloud;
	private bool empty;

	public virtual  void OnMouseDown ()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			((AudioSource) this.gameObject.GetComponent(typeof(AudioSource))).Play();
	}

	public virtual  void OnMouseUp ()
	{
		// WaitForSeconds runs on scaled time, so the time scale must be restored first.
		// RestartGame sets it to 0, and at 0 the wait would never finish.
		Time.timeScale = 1f;
		this.curtainOpen.SetActive(true);
		this.empty = true;
		this.StartCoroutine("ShowAndGamePageLoad");
	}

	public virtual  IEnumerator ShowAndGamePageLoad ()
	{
		yield return new WaitForSeconds(0.4f);
		// Reloads the scene that is currently loaded, by its build index.
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual 
	void Main ()
	{
	}
}
