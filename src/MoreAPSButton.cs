using UnityEngine;
using System;

[Serializable]
public class MoreAPSButton : MonoBehaviour
{
	public MoreAPSButton()
	{
	}

	public virtual void  OnMouseDown()
	{
		if (PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Opens the store page, then resets the button scale to its resting size.
	/// </summary>
	public virtual void  OnMouseUp()
	{
		Application.OpenURL("https://www.assetstore.unity3d.com/en/#!/search/page=1/sortby=popularity/query=publisher:00000");
		gameObject.transform.localScale = new Vector3(0.7446337f, 0.7446337f, 0.7446337f);
	}
}
