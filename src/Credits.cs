/*
 * Opens the credits when this object is clicked. On mouse release it shows the credits canvas and
 * switches the active camera from mainCamera to oldCamera.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class Credits : MonoBehaviour
{
    public GameObject Creditspage;
    public GameObject CanvlesC;
    public GameObject mainCamera;
    public GameObject oldCamera;

    public Credits()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void OnMouseDown()
    {
    }

    public virtual void OnMouseUp()
    {
        // The target is looked up by name, so renaming ShowAndGamePageLoad breaks this link
        // without any compile error.
        StartCoroutine("ShowAndGamePageLoad");
    }

    public virtual void ShowAndGamePageLoad()
    {
        this.CanvlesC.SetActive(true);
        this.mainCamera.SetActive(false);
        this.oldCamera.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
