/*
 * Behaviour whose Start, Update and Main methods are all empty.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

[Serializable]
public class SikpLevel : MonoBehaviour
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
