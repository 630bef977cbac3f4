using UnityEngine;
using System;

[Serializable]
public class Music : MonoBehaviour
{
	private int numberOfTouch;
	
	private float touchDelay;
	
	public GameObject MusicOff;
	
	public GameObject MusicOn;
	
	private GameObject MusiceBG;
	
	private bool MusicPlay;

	/// <summary>
	/// touchDelay starts at 1 so a tap right after load is ignored until Update counts it down.
	/// </summary>
	public Music()
	{
		touchDelay = 1;
		MusicPlay = true;
	}

	/// <summary>
	/// MusicBoolean 0 means on and 1 means off; any other value changes neither the icons nor the
	/// source.
	/// </summary>
	public virtual void  Start()
	{
		MusiceBG = GameObject.Find("music");
		if (PlayerPrefs.GetInt("MusicBoolean") == 0)
		{
			numberOfTouch = 0;
			MusiceBG.GetComponent<AudioSource>().playOnAwake = false;
			MusicOn.SetActive(true);
			MusicOff.SetActive(false);
		}
		if (PlayerPrefs.GetInt("MusicBoolean") == 1)
		{
			numberOfTouch = 1;
			MusiceBG.GetComponent<AudioSource>().Stop();
			MusicOn.SetActive(false);
			MusicOff.SetActive(true);
		}
	}

	/// <summary>
	/// Each toggle resets touchDelay to 1, so taps closer than about ten frames apart are ignored.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		if (touchDelay <= 0 && numberOfTouch == 0)
		{
			touchDelay = 1;
			numberOfTouch = 1;
			MusiceBG.GetComponent<AudioSource>().Stop();
			MusicOn.SetActive(false);
			MusicOff.SetActive(true);
			PlayerPrefs.SetInt("MusicBoolean", 1);
			PlayerPrefs.Save();
		}
		// This check runs after the first branch has set touchDelay to 1, so one tap never flips
		// the state twice.
		if (touchDelay <= 0 && numberOfTouch == 1)
		{
			MusiceBG.GetComponent<AudioSource>().Play();
			touchDelay = 1;
			numberOfTouch = 0;
			MusicOn.SetActive(true);
			MusicOff.SetActive(false);
			PlayerPrefs.SetInt("MusicBoolean", 0);
			PlayerPrefs.Save();
		}
	}

	public virtual void  Update()
	{
		if (touchDelay >= 0)
			touchDelay -= 0.1f;
	}
}
