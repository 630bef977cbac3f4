using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/// <summary>
/// Sends the game's analytics events: the level being played, and each level unlocked.
/// </summary>
[System.Serializable]
public class UnityAnalyticsEventSystemScript : MonoBehaviour {

	public void CurrentLevelEvent () {
		Analytics.CustomEvent("CurrentLevel", new Dictionary<string, object> { { "level", SceneManager.GetActiveScene().name } });
	}

	public void LevelUnlockEvent (string levelName) {
		Analytics.CustomEvent("LevelUnlock", new Dictionary<string, object> { { "level", levelName } });
	}
}
