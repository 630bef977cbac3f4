/*
 * Waits three seconds after Start in a coroutine, then loads the Menu scene.
 */
using System.Collections;
using UnityEngine;

 [System.Serializable]
 public class spiellogo : MonoBehaviour {
   
    void Start () {
		StartCoroutine ("ShowAndGamePageLoad");
    }
   
    IEnumerator ShowAndGamePageLoad () {
		// Scaled-time delay: it counts with Time.timeScale.
		yield return new WaitForSeconds (3);
		Application.LoadLevel("Menu");
	}
}
