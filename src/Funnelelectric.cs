/*
 * A funnel whose proximity lock can be switched off. Only when funelectricBool is set does Update,
 * with the player within 0.85 units, enable col and disable PlayerController. The trigger pull
 * runs either way: the player is pinned to the centre, made kinematic, shrunk and darkened. Once
 * its red channel reaches zero, the curtain shows and the current scene reloads after 0.4 s.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class Funnelelectric : MonoBehaviour
{
    public GameObject player;
    public GameObject col;
    public GameObject curtainOpen;
    public GameObject cloud;
    private bool pulling;
    private bool soundToPlay;
    /// <summary>
    /// Gates only the distance check in Update; the trigger pull below ignores it.
    /// </summary>
    public bool funelectricBool;

    public Funnelelectric()
    {
        this.pulling = true;
        this.soundToPlay = true;
    }

    public virtual void Update()
    {
        if (this.funelectricBool)
        {
            if (Vector2.Distance(this.player.transform.position, this.gameObject.transform.position) < 0.85f)
            {
                this.col.SetActive(true);
                ((PlayerController)this.player.GetComponent(typeof(PlayerController))).enabled = false;
            }
        }
    }

    public virtual void OnTriggerStay2D(Collider2D collider)
    {
        if (collider.gameObject.tag == "Player")
        {
            if (this.pulling)
            {
                if (PlayerPrefs.GetInt("SoundBoolean") == 0 && this.soundToPlay)
                {
                    ((AudioSource)this.gameObject.GetComponent(typeof(AudioSource))).Play();
                    // Cleared after the first play, so the sound starts once per pull instead of
                    // on every physics step the player spends inside.
                    this.soundToPlay = false;
                }

                this.player.transform.position = this.gameObject.transform.position;
                ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = true;
                this.player.transform.localScale = this.player.transform.localScale - new Vector3(0.01f, 0.01f, 0.01f);
                ((SpriteRenderer)this.player.GetComponent(typeof(SpriteRenderer))).color = ((SpriteRenderer)this.player.GetComponent(typeof(SpriteRenderer))).color - new Color(0.07f, 0.07f, 0.07f, 0f);
            }

            // From a white sprite, at 0.07 per call, red is 0.02 after 14 calls and negative after
            // 15. Clearing pulling here makes this block run only once.
            if (((SpriteRenderer)this.player.GetComponent(typeof(SpriteRenderer))).color.r <= 0 && this.pulling)
            {
                this.player.transform.position = this.gameObject.transform.position;
                this.pulling = false;
                this.curtainOpen.SetActive(true);
                StartCoroutine("ShowAndGamePageLoad");
            }
        }
    }

    public virtual IEnumerator ShowAndGamePageLoad()
    {
        yield return new WaitForSeconds(0.4f);
        Application.LoadLevel(Application.loadedLevel);
    }

    public virtual void Main()
    {
    }
}
