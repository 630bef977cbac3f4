/*
 * When the player enters a target tagged TargetOn, it plays a hit sound whose pitch rises with the
 * player's hit count. It then gives the blot a random sprite, this target's colour and a sorting
 * order from the player's count, and shows targetOn.
 */
using UnityEngine;

[System.Serializable]
public class TargetController : MonoBehaviour {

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
		if(player.GetComponent<PlayerController>().hitTargets > hitTargets) {
			// Adds 0.05 once per frame in which the count has risen, so two hits landing in one
			// frame still add only 0.05.
			pitch += 0.05f;
			hitTargets = player.GetComponent<PlayerController>().hitTargets;
		}
		

	}

	void OnTriggerEnter2D (Collider2D collider){
		if(collider.gameObject.tag == "Player"){
		
		// Gives 0 to 5; 0 keeps the blot's current sprite.
		numberBlot = Random.Range(0, 6);	

		if(this.gameObject.tag == "TargetOn"){
			
			// Adds the accumulated rise to the current pitch, so it compounds: once the rise
			// reaches 0.1, every entry raises the pitch by 0.1 more.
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
			// Example: 5 affected targets gives order -94.
			blot.GetComponent<SpriteRenderer>().sortingOrder = collider.gameObject.GetComponent<PlayerController>().numberAffectedTargets - 99;
			targetOn.SetActive(true);
			
		}
		}
	}
}
