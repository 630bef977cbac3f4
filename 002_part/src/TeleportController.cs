using UnityEngine;

/// <summary>
/// Plays the teleport sound when the player enters, as long as sound is on.
/// </summary>
[System.Serializable]
public class TeleportController : MonoBehaviour {

	public GameObject player;
	private bool empty;
	public Transform otherTeleport; 
	
	void OnTriggerEnter2D (Collider2D collider){
		if(collider.gameObject.tag == "Player"){
				empty = true;
			if(PlayerPrefs.GetInt("SoundBoolean") == 0)
				GetComponent<AudioSource>().Play();
		}
	}
}
