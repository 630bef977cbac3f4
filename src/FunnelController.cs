/*
 * Pulls the player into a funnel and then restarts the scene. Update turns on col and disables
 * PlayerController once the player is within 0.85 units of the funnel's centre. While the player
 * stays in the trigger and pulling is true, each call pins it to the centre, makes it kinematic,
 * shrinks it and darkens its colour. When its red channel reaches zero, the curtain appears and
 * the current scene reloads 0.4 s later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class FunnelController : MonoBehaviour
{
    public GameObject player;
    public GameObject col;
    public GameObject curtainOpen;
    public GameObject cloud;
    /// <summary>
    /// Stays true until the fade finishes; clearing it stops the pull and keeps the reload
    /// coroutine from starting twice.
    /// </summary>
    private bool pulling;
    private bool soundToPlay;

    public FunnelController()
    {
        this.pulling = true;
        this.soundToPlay = true;
    }

    public virtual void Update()
    {
        if (Vector2.Distance(this.player.transform.position, this.gameObject.transform.position) < 0.85f)
        {
            this.col.SetActive(true);
            ((PlayerController)this.player.GetComponent(typeof(PlayerController))).enabled = false;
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
                    this.soundToPlay = false;
                }

                this.player.transform.position = this.gameObject.transform.position;
                ((Rigidbody2D)this.player.GetComponent(typeof(Rigidbody2D))).isKinematic = true;
                this.player.transform.localScale = this.player.transform.localScale - new Vector3(0.01f, 0.01f, 0.01f);
                ((SpriteRenderer)this.player.GetComponent(typeof(SpriteRenderer))).color = ((SpriteRenderer)this.player.GetComponent(typeof(SpriteRenderer))).color - new Color(0.07f, 0.07f, 0.07f, 0f);
            }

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
