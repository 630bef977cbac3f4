using UnityEngine;
using System;

[System.Serializable]
public class MusicManager : MonoBehaviour
{
	public GameObject MusicLoad;
	public GameObject MusiceBG;
	
	public MusicManager()
	{
	}
	
	/// <summary>
	/// Same preference rule as Music: 0 plays, 1 stops, other values leave the source alone.
	/// </summary>
	public virtual void  Start ()
	{
		if (PlayerPrefs.GetInt("MusicBoolean") == 0)
		{
			MusiceBG.GetComponent<AudioSource>().Play();	
		}		
		if (PlayerPrefs.GetInt("MusicBoolean") == 1)
		{
			MusiceBG.GetComponent<AudioSource>().Stop();
		}	
	}	
	
	public virtual void  Update ()
	{
	}
}
