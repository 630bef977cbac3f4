// Stand-in of the Unity engine's built-in components (physics, sound, animation, renderers,
// camera): plain state, written from the game's calls; there is no collision, sound or drawing.
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public bool isKinematic;
        public float mass = 1;

        public void AddForce(Vector2 force)
        {
            this.velocity = this.velocity + new Vector2(force.x * Time.fixedDeltaTime / this.mass, force.y * Time.fixedDeltaTime / this.mass);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision2D
    {
        internal Collision2D(GameObject other)
        {
            this.gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public bool playOnAwake = true;

        public bool isPlaying { get; private set; }

        public void Play() => this.isPlaying = true;

        public void Stop() => this.isPlaying = false;
    }

    public class Animation : Behaviour
    {
        private string playing;

        /// <summary>Plays the default clip, named "".</summary>
        public bool Play() => this.Play("");

        public bool Play(string animation)
        {
            this.playing = animation;
            return true;
        }

        public bool IsPlaying(string name) => this.playing == name;
    }

    public class Shader
    {
        public string name;

        /// <summary>
        /// This stub always returns a new shader with the given name; Unity's Shader.Find returns
        /// null when no shader has that name.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
    }

    public class Material
    {
        public Shader shader;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Sprite : Object
    {
    }

    public class Renderer : Component
    {
        private Material own;

        public int sortingOrder;

        public Material material => this.own ?? (this.own = new Material());
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = new Color(1, 1, 1, 1);
        public Sprite sprite;
    }

    public class TrailRenderer : Renderer
    {
        public float time, startWidth, endWidth;
    }

    public class Camera : Behaviour
    {
        /// <summary>The camera on the active object tagged "MainCamera".</summary>
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>
        /// This stub returns the position unchanged; Unity maps screen pixels to world space
        /// through the camera's projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }
}
