using UnityEngine;

/// <summary>
/// Moves the player to the other teleport when it enters, and plays the teleport sound as long as
/// sound is on.
/// </summary>
[System.Serializable]
public class TeleportController : MonoBehaviour {

	public GameObject player;
	private bool empty;
	public Transform otherTeleport; 
	
	void OnTriggerEnter2D (Collider2D collider){
		if(collider.gameObject.tag == "Player"){
				empty = true;
			player.transform.position = otherTeleport.position;
			if(PlayerPrefs.GetInt("SoundBoolean") == 0)
				GetComponent<AudioSource>().Play();
		}
	}
}
