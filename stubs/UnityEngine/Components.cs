// Stand-in for Unity: the built-in components the scripts use. They keep their values; nothing is
// simulated, drawn or heard.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
    }

    public class CircleCollider2D : Collider2D { }

    /// <summary>A contact as the host reports it: the other object.</summary>
    public class Collision2D
    {
        public Collision2D(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        /// <summary>The first enabled camera on an object tagged MainCamera.</summary>
        public static Camera main => Host.All<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera");
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetInteger(string name, int value) => parameters[name] = value;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public void SetBool(string name, bool value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) ? (int)v : 0;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) ? (float)v : 0f;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && (bool)v;
    }

    public class SpriteRenderer : Component
    {
        public bool flipX { get; set; }
        public bool enabled { get; set; } = true;
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale { get; set; } = 1f;
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play only sets isPlaying, which stays true until Stop; in Unity, isPlaying also turns
        /// false when a clip that does not loop ends.
        /// </summary>
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }
}
