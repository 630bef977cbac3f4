// Stand-in of the Unity engine's player loop: the host's own entry. It runs frames, takes the
// player's input, sends the mouse and physics messages, and empties the engine's state for tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float resumeAt;
            public bool waiting;
            public int frame;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static int frames;

        /// <summary>Runs one frame: Awake, Start, Update, coroutines, physics, then clears the one-frame input.</summary>
        public static void Frame(float length = 0.02f)
        {
            frames++;
            Time.deltaTime = length * Time.timeScale;
            Time.time += Time.deltaTime;
            var behaviours = scene.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var behaviour in behaviours.Where(b => !b.awoken && Alive(b)))
            {
                behaviour.awoken = true;
                Call(behaviour, "Awake");
            }
            foreach (var behaviour in behaviours.Where(b => !b.started && b.enabled && Alive(b)))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.started && b.enabled && Alive(b)))
                Call(behaviour, "Update");
            foreach (var routine in routines.ToArray())
            {
                if (!Alive(routine.owner))
                    routines.Remove(routine);
                else if (routine.frame < frames && (!routine.waiting || Time.timeScale != 0 && Time.time >= routine.resumeAt))
                    Step(routine);
            }
            foreach (var body in scene.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null && !b.isKinematic))
            {
                // A body slower than the sleep speed rests, at exactly zero.
                if (Math.Sqrt(body.velocity.x * body.velocity.x + body.velocity.y * body.velocity.y) < 0.02)
                    body.velocity = new Vector2(0, 0);
            }
            Input.mouseDown = Input.mouseUp = false;
            Input.key = null;
            Input.touches = new Touch[0];
        }

        /// <summary>Runs frames of the given length until that much unscaled time has passed.</summary>
        public static void Run(float seconds, float length = 0.02f)
        {
            for (int i = (int)Math.Round(seconds / length); i > 0; i--)
                Frame(length);
        }

        /// <summary>Empties the scene, the coroutines, the loaded level, time and input.</summary>
        public static void Reset()
        {
            scene.Clear();
            routines.Clear();
            frames = 0;
            Application.Reset();
            Time.time = Time.deltaTime = 0;
            Time.timeScale = 1;
            Input.mouseHeld = Input.mouseDown = Input.mouseUp = false;
            Input.mousePosition = new Vector3(0, 0, 0);
            Input.key = null;
            Input.touches = new Touch[0];
        }

        /// <summary>Takes the object out of the scene, as an asset that Instantiate copies.</summary>
        public static GameObject Prefab(GameObject asset)
        {
            scene.Remove(asset);
            return asset;
        }

        /// <summary>A click on the object: OnMouseDown, then OnMouseUp.</summary>
        public static void Click(GameObject target)
        {
            target.SendMessage("OnMouseDown");
            target.SendMessage("OnMouseUp");
        }

        /// <summary>Mouse button 0 goes down at the point this frame and stays held.</summary>
        public static void MouseDown(Vector3 at)
        {
            Input.mousePosition = at;
            Input.mouseDown = Input.mouseHeld = true;
        }

        /// <summary>The held pointer moves to the point.</summary>
        public static void MouseDrag(Vector3 to) => Input.mousePosition = to;

        /// <summary>Mouse button 0 comes up this frame.</summary>
        public static void MouseUp()
        {
            Input.mouseHeld = false;
            Input.mouseUp = true;
        }

        /// <summary>One touch this frame in the phase, mirrored to the pointer's position.</summary>
        public static void Touch(TouchPhase phase, Vector3 at)
        {
            Input.mousePosition = at;
            Input.touches = new[] { new Touch { phase = phase } };
        }

        public static void KeyDown(KeyCode key) => Input.key = key;

        /// <summary>
        /// Two objects meet: each gets the message with the other's Collider2D, or for
        /// OnCollisionEnter2D a Collision2D with the other; a first first.
        /// </summary>
        public static void Meet(string message, GameObject a, GameObject b)
        {
            a.SendMessage(message, Contact(message, b));
            b.SendMessage(message, Contact(message, a));
        }

        private static object Contact(string message, GameObject other)
        {
            if (message == "OnCollisionEnter2D")
                return new Collision2D(other);
            return other.GetComponent<Collider2D>() ?? other.AddComponent<Collider2D>();
        }

        private static bool Alive(Component component) =>
            scene.Contains(component.gameObject) && component.gameObject.activeInHierarchy && component.gameObject.components.Contains(component);

        internal static void StartCoroutine(MonoBehaviour owner, string methodName)
        {
            if (Call(owner, methodName) is IEnumerator body)
            {
                var routine = new Routine { owner = owner, body = body };
                routines.Add(routine);
                Step(routine);
            }
        }

        private static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            var wait = routine.body.Current as WaitForSeconds;
            routine.waiting = wait != null;
            routine.resumeAt = Time.time + (wait?.seconds ?? 0);
            routine.frame = frames;
        }

        /// <summary>Calls the named method, private too, as the engine does; an exception is logged, not thrown.</summary>
        internal static object Call(object target, string methodName, object value = null)
        {
            var method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length <= 1);
            try
            {
                return method?.Invoke(target, method.GetParameters().Length == 1 ? new[] { value } : null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                return null;
            }
        }
    }
}
