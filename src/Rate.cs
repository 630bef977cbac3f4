/*
 * Plays a click sound on press when the SoundBoolean preference is 0. On release it starts
 * ShowAndGamePageLoad by name, and that method opens an external store URL.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable]
public class Rate : MonoBehaviour
{
	public virtual  void Start ()
	{
	}

	public virtual  void OnMouseDown ()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			this.gameObject.GetComponent<AudioSource>().Play();
	}

	public virtual  void OnMouseUp ()
	{
		this.StartCoroutine("ShowAndGamePageLoad");
	}

	public virtual  void ShowAndGamePageLoad ()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
	}

	public virtual 
	void Main ()
	{
	}
}
