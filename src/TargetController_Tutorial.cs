/*
 * Works like the main target logic but reads PlayerController_Tutorial. When the Player enters a
 * target tagged TargetOn, it plays a hit sound pitched up by past hits, recolours and reorders the
 * blot, and activates targetOn.
 */
using UnityEngine;

[System.Serializable]
public class TargetController_Tutorial : MonoBehaviour {

	public GameObject targetOn;

	public GameObject blot;

	public Sprite blotSprite1;
	public Sprite blotSprite2;
	public Sprite blotSprite3;
	public Sprite blotSprite4;
	public Sprite blotSprite5;

	public GameObject player;

	private float pitch;
	private int numberBlot;
	private int hitTargets;
	

	void Update (){				
		// Counts one 0.05 rise for each frame in which the hit count grows, however many hits
		// arrived in it.
		if(player.GetComponent<PlayerController_Tutorial>().hitTargets > hitTargets) {
			pitch += 0.05f;
			hitTargets = player.GetComponent<PlayerController_Tutorial>().hitTargets;
		}
		

	}

	void OnTriggerEnter2D (Collider2D collider){
		if(collider.gameObject.tag == "Player"){
		
		// Values 1 to 5 pick a sprite; 0 leaves the previous one.
		numberBlot = Random.Range(0, 6);	

		if(this.gameObject.tag == "TargetOn"){
			
			// The rise is added to the pitch already set, so repeated entries keep climbing.
			gameObject.GetComponent<AudioSource>().pitch = gameObject.GetComponent<AudioSource>().pitch + pitch;
			if(PlayerPrefs.GetInt("SoundBoolean") == 0)
			gameObject.GetComponent<AudioSource>().Play();

			if(numberBlot == 1)
				blot.GetComponent<SpriteRenderer>().sprite = blotSprite1;
			if(numberBlot == 2)
				blot.GetComponent<SpriteRenderer>().sprite = blotSprite2;
			if(numberBlot == 3)
				blot.GetComponent<SpriteRenderer>().sprite = blotSprite3;
			if(numberBlot == 4)
				blot.GetComponent<SpriteRenderer>().sprite = blotSprite4;
			if(numberBlot == 5)
				blot.GetComponent<SpriteRenderer>().sprite = blotSprite5;

			blot.GetComponent<SpriteRenderer>().color = gameObject.GetComponent<SpriteRenderer>().color;
			// Example: 3 affected targets yields order -96.
			blot.GetComponent<SpriteRenderer>().sortingOrder = collider.gameObject.GetComponent<PlayerController_Tutorial>().numberAffectedTargets - 99;
			targetOn.SetActive(true);
			
		}
		}
	}
}
