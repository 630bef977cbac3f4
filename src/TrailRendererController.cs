/*
 * Detaches this object from its parent once the player's affected-target count passes the value
 * read at Start, or once the player's x scale drops below a fixed threshold.
 */
using UnityEngine;

[System.Serializable]
public class TrailRendererController : MonoBehaviour {
	
	private int numberAffected_Targets;
	private GameObject player;

	void Start () {
		player = GameObject.Find("Player");
		numberAffected_Targets = player.GetComponent<PlayerController>().numberAffectedTargets;
	}
	
	void Update () {
		if(numberAffected_Targets < player.GetComponent<PlayerController>().numberAffectedTargets) 
			gameObject.transform.parent = null;
		if(player.transform.localScale.x < 0.3537457f){
			gameObject.transform.parent = null;
		}
		
	}
}
