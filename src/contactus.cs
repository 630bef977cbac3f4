/*
 * Clicks on press when sound is on. On release it starts ShowAndGamePageLoad, which logs and opens
 * a mailto link.
 */
using UnityEngine;

 [System.Serializable]
 public class contactus : MonoBehaviour {
   
    void Start () {

    }

	void OnMouseDown () {
		if(PlayerPrefs.GetInt("SoundBoolean") == 0)
		GetComponent<AudioSource>().Play ();
	}
   
    void OnMouseUp () {
   		
	  	StartCoroutine ("ShowAndGamePageLoad");
    }

	void ShowAndGamePageLoad () {
		Debug.Log("@ clicked"); 
		Application.OpenURL ("mailto:info@studio.example?subject=testmail&body=hi from untiy");
	}
}
