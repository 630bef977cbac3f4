/*
 * Runs the same finish as the regular level circle, but reads the attempt count from the
 * tutorial's player controller. Entering the trigger reports and stores the next level's unlock,
 * then chains two 0.4 s coroutines: first the curtain comes on, then it goes off and the level up
 * page comes on. While finishing is set, Update fades and shrinks the ball each frame, brakes its
 * velocity, logs the score and keeps a best score in PlayerPrefs. Unlike the regular circle, it
 * sends the unlock event even when the next level is the menu.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class CircleFinish_Tutorial : MonoBehaviour
{
    public GameObject circleCollider;
    public string nameNextLevel;
    public string nameLevel;
    public GameObject cloud;
    /// <summary>
    /// Set by the trigger; Update does its work only while this is true.
    /// </summary>
    private bool finishing;
    private GameObject player;
    public GameObject curtainOpen;
    public GameObject LevelUp;
    private bool StopFile;
    public GameObject levelUpLock;

    public CircleFinish_Tutorial()
    {
    }

    /// <summary>
    /// The ball entering the circle starts the finish: the next level is unlocked and the level up
    /// page follows.
    /// </summary>
    public virtual void OnTriggerEnter2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Player")
        {
            this.player = collider.gameObject;
            this.finishing = true;
            // This is kept ahead of the SetInt below, because levelLockFun reports only while the
            // next level's key still reads 0.
            this.levelLockFun();
            PlayerPrefs.SetInt(this.nameNextLevel, 1);
            StartCoroutine("ShowAndGamePageLoad");
        }
    }

    public virtual void Update()
    {
        if (this.finishing)
        {
            ((SpriteRenderer)this.player.GetComponent(typeof(SpriteRenderer))).color = ((SpriteRenderer)this.player.GetComponent(typeof(SpriteRenderer))).color - new Color(0.03f, 0.03f, 0.03f, 0.03f);
            if (this.player.transform.localScale.x > 0)
            {
                // Shrinking stops once the x scale is no longer positive, and the score saving
                // below sits inside the same check, so it stops at the same moment.
                this.player.transform.localScale = this.player.transform.localScale - new Vector3(0.005f, 0.005f, 0.005f);
                var player = GameObject.Find("Player");
                PlayerPrefs.SetInt("allAttempts" + this.nameLevel, ((PlayerController_Tutorial)player.GetComponent(typeof(PlayerController_Tutorial))).allAttempts);
                if (PlayerPrefs.HasKey("allAttempts" + this.nameLevel))
                {
                }

                PlayerPrefs.SetInt("allAttempts" + this.nameLevel, ((PlayerController_Tutorial)player.GetComponent(typeof(PlayerController_Tutorial))).allAttempts);
                Debug.Log("In Scene " + this.nameLevel + " you scored " + ((PlayerController_Tutorial)player.GetComponent(typeof(PlayerController_Tutorial))).allAttempts);
                // A missing highScore is created as 0 first; on the next frame it is compared with
                // allAttempts and the larger value is kept.
                if (PlayerPrefs.HasKey("highScore" + this.nameLevel))
                {
                    if (PlayerPrefs.GetInt("allAttempts" + this.nameLevel) > PlayerPrefs.GetInt("highScore" + this.nameLevel))
                    {
                        PlayerPrefs.SetInt("highScore" + this.nameLevel, PlayerPrefs.GetInt("allAttempts" + this.nameLevel));
                    }
                }
                else
                {
                    PlayerPrefs.SetInt("highScore" + this.nameLevel, 0);
                }
            }

            // Four checks nudge each velocity component 0.01 per frame toward zero. For x = 0.004
            // the first check gives -0.006 and the third check brings it back to 0.004.
            if (((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity.x > 0)
            {
                ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity - new Vector2(0.01f, 0f);
            }

            if (((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity.y > 0)
            {
                ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity - new Vector2(0f, 0.01f);
            }

            if (((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity.x < 0)
            {
                ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity + new Vector2(0.01f, 0f);
            }

            if (((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity.y < 0)
            {
                ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).velocity + new Vector2(0f, 0.01f);
            }

            if (((SpriteRenderer)this.player.GetComponent(typeof(SpriteRenderer))).color.a <= 0)
            {
            }
        }
    }

    public virtual IEnumerator ShowAndGamePageLoad()
    {
        yield return new WaitForSeconds(0.4f);
        this.curtainOpen.SetActive(true);
        if (this.StopFile)
        {
            print("shakaka");
        }

        StartCoroutine("ShowAndGamePageLoadNext");
    }

    public virtual void levelLockFun()
    {
        print("nameNextLevel : " + this.nameNextLevel);
        // A missing key reads as 0, so the first time the next level is reached, the analytics
        // object is looked up by name and told about the unlock.
        if (PlayerPrefs.GetInt(this.nameNextLevel) == 0)
        {
            this.levelUpLock = GameObject.Find("UnityAnalyticsEvent");
            print("gotrun");
            ((UnityAnalyticsEventSystemScript)this.levelUpLock.GetComponent(typeof(UnityAnalyticsEventSystemScript))).LevelUnlockEvent(this.nameNextLevel);
        }
    }

    /// <summary>
    /// Second stage, 0.4 s after the curtain appeared: it hides the curtain and shows the level up
    /// page.
    /// </summary>
    public virtual IEnumerator ShowAndGamePageLoadNext()
    {
        yield return new WaitForSeconds(0.4f);
        this.curtainOpen.SetActive(false);
        this.LevelUp.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
