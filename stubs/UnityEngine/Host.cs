// Stand-in for Unity: the engine's own part. Unity loads scenes, runs the frames and reports
// contacts; here the example or a test does it through these calls. No physics, rendering or audio.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> Objects = new List<GameObject>();

        /// <summary>What builds each scene, by name, as its scene file would.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        public static string Scene { get; private set; }

        /// <summary>False once Application.Quit is called: no more frames run.</summary>
        public static bool Running { get; internal set; } = true;

        /// <summary>Starts the game afresh in the named scene, hands off the keys.</summary>
        public static void Play(string scene)
        {
            Running = true;
            Input.Clear();
            SceneManager.pending = null;
            Load(scene);
        }

        static void Load(string scene)
        {
            foreach (var o in Objects.ToList()) Object.Destroy(o);
            Scene = scene;
            if (Scenes.TryGetValue(scene, out var build)) build();
        }

        /// <summary>One frame: Start for scripts not yet started, then Update, on active objects.</summary>
        public static void Frame(float deltaTime = 1f / 60f)
        {
            if (!Running) return;
            Time.deltaTime = deltaTime;
            var scripts = All<MonoBehaviour>();
            foreach (var script in scripts.Where(s => !s.started && Live(s)))
            {
                script.started = true;
                script.Call("Start");
            }
            foreach (var script in scripts.Where(Live)) script.Call("Update");
            Input.EndFrame();
            if (SceneManager.pending is string next)
            {
                SceneManager.pending = null;
                Load(next);
            }
        }

        /// <summary>Every component of that type on an active object, for the host to find contacts.</summary>
        public static List<T> All<T>() => Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();

        static bool Live(MonoBehaviour script) => script.enabled && !script.destroyed && script.gameObject.activeInHierarchy;

        /// <summary>A trigger contact ("Enter", "Stay" or "Exit"), told to both sides.</summary>
        public static void Trigger(string phase, Collider2D a, Collider2D b)
        {
            a.gameObject.SendMessage("OnTrigger" + phase + "2D", b);
            b.gameObject.SendMessage("OnTrigger" + phase + "2D", a);
        }

        /// <summary>A collision contact ("Stay" or "Exit"), told to both sides.</summary>
        public static void Collide(string phase, GameObject a, GameObject b)
        {
            a.SendMessage("OnCollision" + phase + "2D", new Collision2D(b));
            b.SendMessage("OnCollision" + phase + "2D", new Collision2D(a));
        }
    }
}
