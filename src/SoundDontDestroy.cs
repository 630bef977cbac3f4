using UnityEngine;

/// <summary>
/// Keeps this object, and any audio playing on it, alive across scene loads. Where a copy of the
/// same name is kept already, as when its scene loads again, this new one goes.
/// </summary>
[System.Serializable]
public class SoundDontDestroy : MonoBehaviour {

	void Awake () {
		foreach (SoundDontDestroy kept in FindObjectsOfType<SoundDontDestroy>()) {
			if (kept != this && kept.gameObject.name == gameObject.name) {
				Destroy(gameObject);
				return;
			}
		}
		DontDestroyOnLoad(transform.gameObject);
	}
}
