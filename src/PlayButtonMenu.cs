using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class PlayButtonMenu : MonoBehaviour
{
	public Animation BGDownScreen;
	
	public Animation BGUpScreen;
	
	public Animation ballstartMove;
	
	public Animation BlakeMenuIn;

	public GameObject settingsbutton;

	public GameObject ShopButton;

	public GameObject levelHome;

	public GameObject playbutton;

	public GameObject panle;
		
	public GameObject Settingpanle;


	public int overcount;
	public int sikpCount;
  
  public PlayButtonMenu() {
  }

  /// <summary>
  /// SikpCount defaults to 3 when absent; a stored negative is reset to 0 in prefs but not in
  /// sikpCount.
  /// </summary>
  public virtual void Start() {
    if (PlayerPrefs.HasKey("SikpCount")) {
      Debug.Log("overcount key found");
      sikpCount = PlayerPrefs.GetInt("SikpCount");
      Debug.Log("TE-- " + sikpCount);
      if (sikpCount < 0)
        PlayerPrefs.SetInt("SikpCount", 0);
    } else {
      Debug.Log("overcount key not found");
      PlayerPrefs.SetInt("SikpCount", 3);
      Debug.Log("TE||  " + sikpCount);
    }
	  // The level panel starts hidden and is shown only after the play transition.
	  panle.SetActive(false);
  }
  
  public virtual void OnMouseDown() {
	  if (PlayerPrefs.GetInt("SoundBoolean") == 0)
		  gameObject.GetComponent<AudioSource>().Play();
  }

  /// <summary>
  /// Menu buttons hide at once; the screen transition follows after a 0.2 s delay.
  /// </summary>
  public virtual void OnMouseUp() {
	  StartCoroutine("ShowAndGamePageLoad");
    settingsbutton.SetActive(false);
    ShopButton.SetActive(false);
    Settingpanle.SetActive(false);
	  levelHome.SetActive(true);
  }
  
  /// <summary>
  /// The 0.2 s wait lets the button sound start before the opening animations.
  /// </summary>
  public virtual IEnumerator ShowAndGamePageLoad() {
		  yield return new WaitForSeconds(0.2f);
		  BGDownScreen.Play("BGDown");
		  BGUpScreen.Play("BGTop");
		  ballstartMove.Play("menu ball ani go");
		  BlakeMenuIn.Play("blake menu ani go");
		  playbutton.SetActive(false);
      panle.SetActive(true);
  }

  /// <summary>
  /// Main is not a Unity message, so these intro animations play only if something calls it.
  /// </summary>
  public virtual void Main() {
    ballstartMove.Play("menu ball ani");
    BlakeMenuIn.Play("blake menu ani");
  }
}
