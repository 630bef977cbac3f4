using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MenuButton : MonoBehaviour
{
	public GameObject curtainOpen;
	
	public GameObject cloud;
	
	private bool empty;
	
	public MenuButton()
	{
	}

	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Unpauses first so the delayed load is not held up by a zero time scale.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		print("Play Run");
		Time.timeScale = 1;
		curtainOpen.SetActive(true);
		empty = true;
		print("run:");
		StartCoroutine("ShowAndGamePageLoad");
	}

	/// <summary>
	/// The 0.4 s wait lets the curtain show before the menu scene replaces this one.
	/// </summary>
	public virtual IEnumerator ShowAndGamePageLoad()
	{
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel("Menu");
	}
}
