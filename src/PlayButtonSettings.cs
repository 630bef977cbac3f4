using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class PlayButtonSettings : MonoBehaviour
{
	public GameObject settingsPage;

	public GameObject settingsbutton;

	public GameObject levelHome;

	public GameObject Settingpanle;

	public GameObject ShopButton;

	public Animation BGDownScreen;

	public Animation BGUpScreen;

	public Animation ballstartMove;

	public Animation BlakeMenuIn;

	public GameObject playbutton;

	public PlayButtonSettings()
	{
	}

	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Settings panel and shop button show at once; after 0.8 s the coroutine hides the shop button
	/// again.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		StartCoroutine("ShowAndGamePageLoad");
		levelHome.SetActive(false);
		Settingpanle.SetActive(true);
		ShopButton.SetActive(true);
	}

	/// <summary>
	/// Runs the opening animations and shows the settings page once the 0.8 s delay ends.
	/// </summary>
	public virtual IEnumerator ShowAndGamePageLoad()
	{
		yield return new WaitForSeconds(0.8f);
		BGDownScreen.Play("BGDown");
		BGUpScreen.Play("BGTop");
		ballstartMove.Play("menu ball ani go");
		BlakeMenuIn.Play("blake menu ani go");
		playbutton.SetActive(false);
		settingsPage.SetActive(true);
		settingsbutton.SetActive(false);
		ShopButton.SetActive(false);
		levelHome.SetActive(false);
	}

	/// <summary>
	/// Main is not a Unity message, so these animations play only when it is called explicitly.
	/// </summary>
	public virtual void  Main()
	{
		ballstartMove.Play("menu ball ani");
		BlakeMenuIn.Play("blake menu ani");
	}
}
