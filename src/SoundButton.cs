/*
 * Toggles game sound on release. It shows SoundOn or SoundOff, plays or stops this object's audio,
 * and saves SoundBoolean (0 on, 1 off) for other components to read.
 */
using UnityEngine;

[System.Serializable]
public class SoundButton : MonoBehaviour {
	private int numberOfTouch; 
	/// <summary>
	/// Starts at 1, and Update lowers it by 0.1 per frame, so releases are ignored for roughly ten
	/// frames after load and after each toggle.
	/// </summary>
	private float touchDelay = 1.0f; 
	public GameObject SoundOff;
	public GameObject SoundOn;

	void Start () {
		if(PlayerPrefs.GetInt("SoundBoolean") == 0)
		{
			numberOfTouch = 0;
			GetComponent<AudioSource>().Play();
			SoundOn.SetActive(true);
			SoundOff.SetActive(false);
		}
		if(PlayerPrefs.GetInt("SoundBoolean") == 1)
		{
			numberOfTouch = 1;
			GetComponent<AudioSource>().Stop();
			SoundOn.SetActive(false);
			SoundOff.SetActive(true);
		}
	}

	void OnMouseUp() {
   		if(touchDelay <= 0){
    		if(numberOfTouch==0) {
    			// Resetting the delay here also stops the second block below from turning sound
    			// straight back on in the same release.
    			touchDelay = 1;
				numberOfTouch = 1;
		   		GetComponent<AudioSource>().Stop ();
		   		SoundOn.SetActive(false);
				SoundOff.SetActive(true);
				PlayerPrefs.SetInt("SoundBoolean", 1);
				PlayerPrefs.Save();
	        }
		}
		if(touchDelay <= 0){
		    if(numberOfTouch==1) {
		    	GetComponent<AudioSource>().Play ();
				touchDelay = 1;
				numberOfTouch = 0;
				SoundOn.SetActive(true);
				SoundOff.SetActive(false);
				PlayerPrefs.SetInt("SoundBoolean", 0);
				PlayerPrefs.Save();
	        }
		}
	}
	
   void Update () {
   		if(touchDelay >= 0)
   		touchDelay -= 0.1f;
  	}
  }
