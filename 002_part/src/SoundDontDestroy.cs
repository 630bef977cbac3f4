using UnityEngine;

/// <summary>
/// Keeps this object, and any audio playing on it, alive across scene loads.
/// </summary>
[System.Serializable]
public class SoundDontDestroy : MonoBehaviour {

	void Awake () {
		DontDestroyOnLoad(transform.gameObject);
	}
}
