/*
 * Shop behaviour whose Start, Update and Main methods are all empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

[Serializable]
public class Shop : MonoBehaviour
{
	public virtual  void Start ()
	{
	}

	public virtual  void Update ()
	{
	}

	public virtual 
	void Main ()
	{
	}
}
