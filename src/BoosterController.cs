/*
 * Pushes the player up and to the right when it hits this object. Each hit adds 15 on both axes to
 * its velocity, plays the booster's animation, and plays its sound when sound is on. A short
 * cooldown, counted in frames, then blocks the next boost.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
[Serializable]
public class BoosterController : MonoBehaviour
{
    private float timer;

    public BoosterController()
    {
        this.timer = 1f;
    }

    public virtual void OnCollisionEnter2D(Collision2D collider)
    {
        if (collider.gameObject.tag == "Player" && this.timer <= 0f)
        {
            if (PlayerPrefs.GetInt("SoundBoolean") == 0)
            {
                ((AudioSource)this.gameObject.GetComponent(typeof(AudioSource))).Play();
            }

            ((Animation)this.gameObject.GetComponent(typeof(Animation))).Play();
            ((Rigidbody2D)collider.gameObject.GetComponent(typeof(Rigidbody2D))).velocity = ((Rigidbody2D)collider.gameObject.GetComponent(typeof(Rigidbody2D))).velocity + new Vector2(15f, 15f);
            this.timer = 1f;
        }
    }

    public virtual void Update()
    {
        // The timer drops by 0.1 per Update call, not per second, so from 1 a boost re-arms after
        // about ten frames at any frame rate.
        this.timer -= 0.1f;
    }

    public virtual void Main()
    {
    }
}
