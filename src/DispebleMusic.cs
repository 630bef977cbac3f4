/*
 * On start, copies the inspector array itemsStots into a new List and prints each entry. It then
 * looks up the object named music, appends it to a UnityScript Array, and prints the array and its
 * length. Update does nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class DispebleMusic : MonoBehaviour
{
    private UnityScript.Lang.Array musiceArray;
    public GameObject[] itemsStots;
    public List<UnityEngine.GameObject> itemstListArray;
    private GameObject MusiceBG;

    public DispebleMusic()
    {
        this.musiceArray = new UnityScript.Lang.Array();
    }

    public virtual void SomeFuntion()
    {
        // A new list is created on every call, so calling SomeFuntion again replaces the list
        // rather than adding to it.
        this.itemstListArray = new List<UnityEngine.GameObject>();
        for (int a = 0; a < this.itemsStots.Length; a++)
        {
            print(a + "for loop =" + this.itemsStots[a]);
            this.itemstListArray.Add(this.itemsStots[a]);
        }
    }

    public virtual void Start()
    {
        this.SomeFuntion();
        this.MusiceBG = GameObject.Find("music");
        this.musiceArray.push(this.MusiceBG);
        print("musiceArray" + this.musiceArray + this.musiceArray.length);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
