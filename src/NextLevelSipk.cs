using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;


[Serializable]
public class NextLevelSipk : MonoBehaviour
{
    public GameObject curtainOpen, cloud;
    bool empty;
    public string nameNextLevel;
    public Text sikpCountText;
    public int sikpCount;
    public GameObject SikpLevel;
    public GameObject sikpText1,sikpCountTextGameObjcet,Shopbtn;

    public void Start()
    {
          sikpCount = PlayerPrefs.GetInt("SikpCount");
          sikpText1.SetActive(false);
          Shopbtn.SetActive(false);
          sikpCountText.text = sikpCount + " Skips Remaining";
          Debug.Log("TE-- " + sikpCount);
       
        if(sikpCount<=0)
        {
            sikpCountTextGameObjcet.SetActive(false);
            sikpText1.SetActive(true);
            Shopbtn.SetActive(true);
            // Negative stored counts are clamped back to zero.
            PlayerPrefs.SetInt("SikpCount", 0);
            print("sikpCount : " + sikpCount);
        }
    }

    public void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("SoundBoolean") == 0)
        {
            // Time.timeScale is reset to 1 before the click plays and again before the wait,
            // because WaitForSeconds never finishes while the game is paused at scale 0.
            Time.timeScale = 1; 
			GetComponent<AudioSource>().Play();
        }
    }

    public void OnMouseUp()
    {
        sikpCountText.text = sikpCount + " Skips Remaining";
        if (sikpCount > 0)
            print("sikpCount" + sikpCount);
        // The count is re-read from PlayerPrefs so the decrement uses the stored value, not the
        // field.
        sikpCount = PlayerPrefs.GetInt("SikpCount");
        Debug.Log("TE-- " + sikpCount);
        // A skip left is used and unlocks the next level; with none, nothing is unlocked or
        // loaded, since skips are what the shop sells.
        if (sikpCount > 0)
        {
            sikpCount = sikpCount - 1;
            PlayerPrefs.SetInt("SikpCount", sikpCount); 
            PlayerPrefs.SetInt(nameNextLevel, 1);
        }
        else
            return;
        
       
        Time.timeScale = 1;
        curtainOpen.SetActive(true);
        empty = true;
        // The coroutine is started by its string name, so renaming ShowAndGamePageLoad breaks this
        // call without a compile error.
        StartCoroutine("ShowAndGamePageLoad");
    }

    public IEnumerator ShowAndGamePageLoad()
    {
        yield return new WaitForSeconds(0.4f);
        Application.LoadLevel(nameNextLevel);
    }

    public void ShowSkipLeft()
    {
        PlayerPrefs.SetInt("SikpCount", sikpCount);
        Debug.Log("Skip Left " + sikpCount);
    }
}
