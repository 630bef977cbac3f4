using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class NextLevel : MonoBehaviour
{
	public GameObject curtainOpen;
	
	public GameObject cloud;
	
	private bool empty;
	
	public string nameNextLevel;
	
	public NextLevel()
	{
	}

	/// <summary>
	/// Time scale is restored only when sound is on; OnMouseUp restores it in every case.
	/// </summary>
	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
		{
			Time.timeScale = 1;
			gameObject.GetComponent<AudioSource>().Play();
		}
	}

	public virtual void  OnMouseUp()
	{
		Time.timeScale = 1;
		curtainOpen.SetActive(true);
		empty = true;
		StartCoroutine("ShowAndGamePageLoad");
	}

	/// <summary>
	/// nameNextLevel must match a scene in the build; the 0.4 s wait lets the curtain show first.
	/// </summary>
	public virtual IEnumerator ShowAndGamePageLoad()
	{
		yield return new WaitForSeconds(0.4f);
		Application.LoadLevel(nameNextLevel);
	}
}
