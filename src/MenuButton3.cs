using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MenuButton3 : MonoBehaviour
{
	public Animation BGDownCLO;

	public Animation BGTopCLO;

	public Animation ballstartMove;

	public Animation BlakeMenuIn;

	public GameObject playbutton;

	public GameObject playbuttoncr1;

	public GameObject settingbackbtn;

	public GameObject settingsPage;

	public GameObject ShopButton;

	public MenuButton3()
	{
	}

	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Same close sequence as the other menu back button, ending on the settings page instead.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		BGDownCLO.Play("BGDownC");
		BGTopCLO.Play("BGTopC");
		ballstartMove.Play("menu ball ani");
		BlakeMenuIn.Play("blake menu ani");
		StartCoroutine("ShowAndGamePageLoad");
	}

	/// <summary>
	/// Waits 0.8 s for the close animations before swapping the settings page for the menu buttons.
	/// </summary>
	public virtual IEnumerator ShowAndGamePageLoad()
	{
		yield return new WaitForSeconds(0.8f);
		settingbackbtn.SetActive(true);
		settingsPage.SetActive(false);
		ShopButton.SetActive(true);
		playbutton.SetActive(true);
	}
}
