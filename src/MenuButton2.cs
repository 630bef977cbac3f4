using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class MenuButton2 : MonoBehaviour
{
	public Animation BGDownCLO;

	public Animation BGTopCLO;

	public Animation ballstartMove;

	public Animation BlakeMenuIn;

	public GameObject panle;

	public GameObject playbutton;

	public GameObject settingsbutton;

	public GameObject ShopButton;

	public MenuButton2()
	{
	}

	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// The closing animations and the delayed panel swap start together; the coroutine runs them in
	/// order.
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
	/// After 0.8 s, matching the close animations, the menu buttons return and the panel hides.
	/// </summary>
	public virtual IEnumerator ShowAndGamePageLoad()
	{
		yield return new WaitForSeconds(0.8f);
		playbutton.SetActive(true);
		settingsbutton.SetActive(true);
		ShopButton.SetActive(true);
		panle.SetActive(false);
	}
}
