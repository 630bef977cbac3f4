// Stand-in of the Unity engine's Application, PlayerPrefs, SceneManager and Analytics: levels are
// loaded by name into the one scene, preferences live in memory, and analytics events are written
// on the console in place of the analytics service.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>The levels in the order first loaded, as the build's level list.</summary>
        private static readonly List<string> levels = new List<string>();

        public static int loadedLevel { get; private set; }

        public static string loadedLevelName => levels.Count > 0 ? levels[loadedLevel] : "";

        /// <summary>Destroys every object not kept by DontDestroyOnLoad and makes the level the loaded one.</summary>
        public static void LoadLevel(string name)
        {
            if (!levels.Contains(name))
                levels.Add(name);
            LoadLevel(levels.IndexOf(name));
        }

        public static void LoadLevel(int index)
        {
            Host.scene.RemoveAll(o => !o.kept);
            loadedLevel = index;
            Console.WriteLine("LoadLevel " + loadedLevelName);
        }

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        internal static void Reset()
        {
            levels.Clear();
            loadedLevel = 0;
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.TryGetValue(key, out var value) && value is int number ? number : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static string GetString(string key) => values.TryGetValue(key, out var value) && value is string text ? text : "";

        public static void SetString(string key, string value) => values[key] = value;

        public static bool HasKey(string key) => values.ContainsKey(key);

        public static void DeleteAll() => values.Clear();

        public static void Save()
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName };
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        /// <summary>Writes the event and its data on the console.</summary>
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Console.WriteLine("CustomEvent " + customEventName + " " + string.Join(", ", eventData.Select(p => p.Key + "=" + p.Value)));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
