// Stand-in of the Unity engine's objects (Object, Component, Behaviour, MonoBehaviour, GameObject,
// Transform): a plain replacement written from the game's calls, not the engine itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString() => this.name;

        /// <summary>
        /// This stub removes the object at once; Unity's Destroy takes effect after the current
        /// Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
                Host.scene.Remove(gameObject);
            else if (obj is Component component)
                component.gameObject.components.Remove(component);
        }

        /// <summary>Copies a GameObject and its components, with their field values, into the scene.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // This stub handles only GameObjects, and the cast throws for a Component; Unity's
            // Instantiate also takes a component and copies its whole GameObject.
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (var component in source.components.Where(c => c != source.transform))
                copy.components.Add(component.CopyTo(copy));
            return (T)(Object)copy;
        }

        /// <summary>The components of the type on the active objects.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            Host.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();

        /// <summary>
        /// This stub handles only GameObjects, and the cast throws for a Component; Unity also
        /// takes a component and keeps its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => this.gameObject.transform;

        public Component GetComponent(Type type) => this.gameObject.GetComponent(type);

        public T GetComponent<T>() where T : class => this.gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)this.MemberwiseClone();
            copy.gameObject = owner;
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public void StartCoroutine(string methodName) => Host.StartCoroutine(this, methodName);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;

        public string tag = "Untagged";

        /// <summary>A new GameObject joins the scene, with its Transform.</summary>
        public GameObject(string name)
        {
            this.name = name;
            this.AddComponent(typeof(Transform));
            Host.scene.Add(this);
        }

        public Transform transform => (Transform)this.components[0];

        public GameObject gameObject => this;

        public bool activeSelf => this.active;

        public bool activeInHierarchy => this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => this.active = value;

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            this.components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)this.AddComponent(typeof(T));

        public Component GetComponent(Type type) => this.components.FirstOrDefault(type.IsInstanceOfType);

        public T GetComponent<T>() where T : class => this.GetComponent(typeof(T)) as T;

        /// <summary>Calls the method, private ones too, on each component that has it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in this.components.ToArray())
                Host.Call(component, methodName, value);
        }

        public static GameObject Find(string name) => Host.scene.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.scene.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
    }

    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get => this.parentTransform;
            set => this.SetParent(value);
        }

        public void SetParent(Transform parent)
        {
            this.parentTransform?.children.Remove(this);
            this.parentTransform = parent;
            parent?.children.Add(this);
        }

        public Transform GetChild(int index) => this.children[index];
    }
}
