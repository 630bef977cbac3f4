/*
 * Level state lives in PlayerPrefs under each level's name, where 1 means unlocked. For an
 * unlocked level, Start enables the card and reloads the medals, and a press greys it out. A
 * release arms a timer that Update counts down to the scene load.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;
/// <summary>
/// Level card: on release, if its level is unlocked, it shows the curtain, then counts down and
/// loads the named scene.
/// </summary>
[Serializable]
public class LevelButton : MonoBehaviour
{
    public GameObject curtainOpen;
    /// <summary>
    /// Starts at 1, above the 0.1 threshold, so Update leaves it alone until OnMouseUp sets it to
    /// 0.1. It then falls by 0.1 per second, so the load fires about one second after release.
    /// </summary>
    private float timer;
    public string nameLevel;
    public Button Card2;

    public LevelButton()
    {
        this.timer = 1f;
    }

    public virtual void Start()
    {
        // Level "1" is marked unlocked on every start, so its card is always playable.
        PlayerPrefs.SetInt("1", 1);
        if (PlayerPrefs.GetInt(this.nameLevel) == 1)
        {
            this.Card2.interactable = true;
            var medalsManager = GameObject.Find("medalsManager");
            medalsManager.GetComponent<medalsManager>().medalsLoad();
        }
    }

    public virtual void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("SoundBoolean") == 0)
        {
            this.gameObject.GetComponent<AudioSource>().Play();
        }

        if (PlayerPrefs.GetInt(this.nameLevel) == 1)
        {
            this.Card2.interactable = false;
        }
    }

    public virtual void ShowPalne()
    {
    }

    public virtual void CheckLockedLevels()
    {
    }

    public virtual void OnMouseUp()
    {
        // A card whose level is still locked loads nothing.
        if (PlayerPrefs.GetInt(this.nameLevel) != 1)
        {
            return;
        }

        this.curtainOpen.SetActive(true);
        this.timer = 0.1f;
    }

    public virtual void Update()
    {
        if (this.timer <= 0.1f)
        {
            this.timer -= 0.1f * Time.deltaTime;
        }

        if (this.timer <= 0f)
        {
            // This runs on every frame once the timer is below zero, until the scene actually
            // changes.
            Application.LoadLevel(this.nameLevel);
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            // Pressing D erases all PlayerPrefs: unlocks, scores and the sound setting.
            PlayerPrefs.DeleteAll();
        }
    }

    public virtual void Main()
    {
    }
}
