/*
 * Closes the credits opened by Credits. A press plays a click sound when sound is on, and the
 * release hides the credits canvas and switches back from oldCamera to MainCamera.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class Creditscloes : MonoBehaviour
{
    public GameObject MainCamera;
    public GameObject oldCamera;
    public GameObject MainClassLoad;
    public GameObject CanvlesC;

    public Creditscloes()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
        // A SoundBoolean of 0 means sound is on, and a missing key also reads as 0, so sound
        // starts enabled.
        if (PlayerPrefs.GetInt("SoundBoolean") == 0)
        {
            this.gameObject.GetComponent<AudioSource>().Play();
        }
    }

    public virtual void OnMouseUp()
    {
        StartCoroutine("ShowAndGamePageLoad");
    }

    public virtual void ShowAndGamePageLoad()
    {
        this.CanvlesC.SetActive(false);
        this.oldCamera.SetActive(false);
        this.MainCamera.SetActive(true);
        print("shailala");
    }

    public virtual void Main()
    {
    }
}
