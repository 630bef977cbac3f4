/*
 * Does nothing: Start and Update have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class SoundManager : MonoBehaviour {
	
	void Start () {
		
        }

        void Update () {
             
        }
	
}
