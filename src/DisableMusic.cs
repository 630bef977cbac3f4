/*
 * On start, collects every object tagged music and deactivates each one after the first entry
 * whose AudioSource has playOnAwake set. The first entry returned is never touched.
 */
using System;
using UnityEngine;
[Serializable]
public class DisableMusic : MonoBehaviour
{
    public GameObject[] musicItems;

    public DisableMusic()
    {
    }

    public virtual void Start()
    {
        this.SomeFuntion();
        this.DisableIngameMusic();
    }

    public virtual void SomeFuntion()
    {
        this.musicItems = GameObject.FindGameObjectsWithTag("music");
    }

    public virtual void DisableIngameMusic()
    {
        for (int a = 0; a < this.musicItems.Length; a++)
        {
            // Index 0 is skipped. Every later entry needs an AudioSource, or the cast gives null
            // and reading playOnAwake throws.
            if (a > 0 && ((AudioSource)this.musicItems[a].GetComponent(typeof(AudioSource))).playOnAwake)
            {
                this.musicItems[a].SetActive(false);
            }
        }
    }

    public virtual void Main()
    {
    }
}
