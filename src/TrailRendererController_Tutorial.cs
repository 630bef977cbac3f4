/*
 * Same as the main trail logic but reads PlayerController_Tutorial. The object leaves its parent
 * when the affected-target count exceeds the value cached at Start or the player's x scale falls
 * below the threshold.
 */
using UnityEngine;

[System.Serializable]
public class TrailRendererController_Tutorial : MonoBehaviour {
	
	private int numberAffected_Targets;
	private GameObject player;

	void Start () {
		player = GameObject.Find("Player");
		numberAffected_Targets = player.GetComponent<PlayerController_Tutorial>().numberAffectedTargets;
	}
	
	void Update () {
		if(numberAffected_Targets < player.GetComponent<PlayerController_Tutorial>().numberAffectedTargets) 
			gameObject.transform.parent = null;
		if(player.transform.localScale.x < 0.3537457f){
			gameObject.transform.parent = null;
		}
		
	}
}
