/*
 * Steps through a ring of seventeen parts, one shown at a time. A press tints this sprite grey and
 * plays a click when sound is on. A release restores the colour. On the object named LeftSlider it
 * then shows the previous part, and on RightSlider the next, wrapping between part1 and part17.
 * The empty flag is set by the press and spent by the first move, so one release moves at most one
 * step.
 */
using UnityEngine;

[System.Serializable]
public class Slider : MonoBehaviour {
	public GameObject part1;
	public GameObject part2;
	public GameObject part3;
	public GameObject part4;
	public GameObject part5;
	public GameObject part6;
	public GameObject part7;
	public GameObject part8;
	public GameObject part9;
	public GameObject part10;
	public GameObject part11;
	public GameObject part12;
	public GameObject part13;
	public GameObject part14;
	public GameObject part15;
	public GameObject part16;
	public GameObject part17;

	/// <summary>
	/// Cleared by the first part that moves, so the later separate if statements in the same
	/// release can no longer pass.
	/// </summary>
	private bool empty;

	void OnMouseDown() {


		// SoundBoolean 0 means sound on, the value SoundButton saves when sound is enabled.
		if(PlayerPrefs.GetInt("SoundBoolean") == 0)
	   GetComponent<AudioSource>().Play();
	
		gameObject.GetComponent<SpriteRenderer>().color = new Color(0.6f, 0.6f, 0.6f, 1f); 

		// This arms the next OnMouseUp. A release with no press before it, while empty is still
		// false, moves nothing.
		empty = true;
	}

	void OnMouseUp() {
		gameObject.GetComponent<SpriteRenderer>().color = Color.white; 

			// Names are matched exactly; any other name only gets its colour restored.
			if(gameObject.name == "LeftSlider"){
				// The checks run in order with no else, so if several parts are active only the
				// lowest-numbered one moves. Example: when part1 is active, part17 turns on, and
				// without clearing empty the part17 check below would pass and move on to part16.
				if(part1.activeSelf && empty){
					part1.SetActive(false);	part17.SetActive(true); empty = false;
				} if(part2.activeSelf && empty){
					part2.SetActive(false);	part1.SetActive(true); empty = false;
				} if(part3.activeSelf && empty){
					part3.SetActive(false); part2.SetActive(true); empty = false;
				} if(part4.activeSelf && empty){
					part4.SetActive(false);	part3.SetActive(true); empty = false;
				} if(part5.activeSelf && empty){
					part5.SetActive(false);	part4.SetActive(true); empty = false;
				} if(part6.activeSelf && empty){
					part6.SetActive(false);	part5.SetActive(true); empty = false;
				} if(part7.activeSelf && empty){
					part7.SetActive(false);	part6.SetActive(true); empty = false;
				} if(part8.activeSelf && empty){
					part8.SetActive(false);	part7.SetActive(true); empty = false;
				} if(part9.activeSelf && empty){
					part9.SetActive(false);	part8.SetActive(true); empty = false;
				} if(part10.activeSelf && empty){
					part10.SetActive(false); part9.SetActive(true); empty = false;
				} if(part11.activeSelf && empty){
					part11.SetActive(false); part10.SetActive(true); empty = false;
				} if(part12.activeSelf && empty){
					part12.SetActive(false);	part11.SetActive(true); empty = false;
				} if(part13.activeSelf && empty){
					part13.SetActive(false);	part12.SetActive(true); empty = false;
				} if(part14.activeSelf && empty){
					part14.SetActive(false); part13.SetActive(true); empty = false;
				} if(part15.activeSelf && empty){
					part15.SetActive(false); part14.SetActive(true); empty = false;
				} if(part16.activeSelf && empty){
					part16.SetActive(false); part15.SetActive(true); empty = false;
				} if(part17.activeSelf && empty){
					part17.SetActive(false);	part16.SetActive(true); empty = false;
				}
			}

			// Example: when part1 is active, part2 turns on, and the very next check sees part2
			// active. Because empty is now false, that check is skipped, so the view moves one
			// step instead of running all the way round. If no part is active, nothing changes.
			if(gameObject.name == "RightSlider"){
				if(part1.activeSelf && empty){
					part1.SetActive(false);	part2.SetActive(true); empty = false;
				} if(part2.activeSelf && empty){
					part2.SetActive(false);	part3.SetActive(true); empty = false;
				} if(part3.activeSelf && empty){
					part3.SetActive(false); part4.SetActive(true); empty = false;
				} if(part4.activeSelf && empty){
					part4.SetActive(false);	part5.SetActive(true); empty = false;
				} if(part5.activeSelf && empty){
					part5.SetActive(false);	part6.SetActive(true); empty = false;
				} if(part6.activeSelf && empty){
					part6.SetActive(false);	part7.SetActive(true); empty = false;
				} if(part7.activeSelf && empty){
					part7.SetActive(false);	part8.SetActive(true); empty = false;
				} if(part8.activeSelf && empty){
					part8.SetActive(false);	part9.SetActive(true); empty = false;
				} if(part9.activeSelf && empty){
					part9.SetActive(false);	part10.SetActive(true); empty = false;
				} if(part10.activeSelf && empty){
					part10.SetActive(false); part11.SetActive(true); empty = false;
				} if(part11.activeSelf && empty){
					part11.SetActive(false); part12.SetActive(true); empty = false;
				} if(part12.activeSelf && empty){
					part12.SetActive(false);	part13.SetActive(true); empty = false;
				} if(part13.activeSelf && empty){
					part13.SetActive(false);	part14.SetActive(true); empty = false;
				} if(part14.activeSelf && empty){
					part14.SetActive(false); part15.SetActive(true); empty = false;
				} if(part15.activeSelf && empty){
					part15.SetActive(false); part16.SetActive(true); empty = false;
				} if(part16.activeSelf && empty){
					part16.SetActive(false); part17.SetActive(true); empty = false;
				} if(part17.activeSelf && empty){
					// Wrap from the last part back to part1.
					part17.SetActive(false);	part1.SetActive(true); empty = false;
				}
			}
	}
}
