/*
 * Runs the end of a level once the ball reaches this circle. The trigger stores the ball, reports
 * the next level's first unlock to the analytics object, marks that level unlocked in PlayerPrefs
 * and starts a chain of two coroutines. After 0.4 s the curtain shows; after another 0.4 s it
 * hides and the level up page appears. Meanwhile Update, gated by the finishing flag, fades and
 * shrinks the ball, brakes it and saves the attempt count and best score under keys built from
 * nameLevel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class CircleFinish : MonoBehaviour
{
    public GameObject circleCollider;
    /// <summary>
    /// PlayerPrefs key for the level this circle unlocks; the trigger stores 1 under it.
    /// </summary>
    public string nameNextLevel;
    public string nameLevel;
    public GameObject cloud;
    /// <summary>
    /// Set by the trigger and not cleared in this class, so the Update animation keeps running
    /// every frame after the ball enters.
    /// </summary>
    private bool finishing;
    private GameObject player;
    public GameObject curtainOpen;
    public GameObject LevelUp;
    private bool StopFile;
    public GameObject levelUpLock;
    public GameObject GameOverPage;

    public CircleFinish()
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
            // This must stay before the SetInt below, because levelLockFun reports only while the
            // key still reads 0; swapping the two would stop the unlock event from firing.
            this.levelLockFun();
            PlayerPrefs.SetInt(this.nameNextLevel, 1);
            // The coroutine is started by method name, so this string must match
            // ShowAndGamePageLoad exactly.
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
                this.player.transform.localScale = this.player.transform.localScale - new Vector3(0.005f, 0.005f, 0.005f);
                var player = GameObject.Find("Player");
                PlayerPrefs.SetInt("allAttempts" + this.nameLevel, ((PlayerController)player.GetComponent(typeof(PlayerController))).allAttempts);
                if (PlayerPrefs.HasKey("allAttempts" + this.nameLevel))
                {
                }

                PlayerPrefs.SetInt("allAttempts" + this.nameLevel, ((PlayerController)player.GetComponent(typeof(PlayerController))).allAttempts);
                // On the first pass highScore is only created as 0. From the next frame on it is
                // raised whenever the saved attempt count is larger, so it ends up holding the
                // maximum.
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

            // Each velocity axis is pulled 0.01 per frame toward zero. A component already within
            // 0.01 of zero overshoots and is pushed back by the opposite check, so it hovers near
            // zero: x = 0.004 becomes -0.006, then 0.004 again.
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
                this.GameOverPage.SetActive(false);
            }
        }
    }

    public virtual void levelLockFun()
    {
        print("nameNextLevel : " + this.nameNextLevel);
        // GetInt gives 0 for a missing key, so a level never reached counts as locked and sends
        // the event.
        if (PlayerPrefs.GetInt(this.nameNextLevel) == 0)
        {
            this.levelUpLock = GameObject.Find("UnityAnalyticsEvent");
            print("gotrun");
            // No unlock event is sent when the next scene is the menu.
            if (this.nameNextLevel == "Menu")
            {
                return;
            }

            ((UnityAnalyticsEventSystemScript)this.levelUpLock.GetComponent(typeof(UnityAnalyticsEventSystemScript))).LevelUnlockEvent(this.nameNextLevel);
        }
    }

    public virtual IEnumerator ShowAndGamePageLoad()
    {
        yield return new WaitForSeconds(0.4f);
        this.levelUpLock = GameObject.Find("UnityAnalyticsEvent");
        this.curtainOpen.SetActive(true);
        print("shakaka");
        StartCoroutine("ShowAndGamePageLoadNext");
    }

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
