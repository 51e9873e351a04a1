// A stand-in for the game engine, which is not on these machines: the frame, scene loads and what
// the host sets (screen, time, input), with only the members that src/ and play/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>For the host: what builds each scene, by name.</summary>
        public static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        /// <summary>For the host: the name of the loaded scene.</summary>
        public static string loaded;
        static string asked;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> destroying = new List<GameObject>();

        /// <summary>The load takes place at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => asked = sceneName;

        /// <summary>
        /// For the host, one frame: Start where due, Update on every behaviour, then OnGUI on every
        /// one, then the destroys, then the scene load if one was asked.
        /// </summary>
        public static void Frame()
        {
            List<Component> live = objects.SelectMany(o => o.components).ToList();
            foreach (Component c in live.Where(c => !c.started))
            {
                c.started = true;
                Send(c, "Start");
            }
            foreach (Component c in live) Send(c, "Update");
            GUI.drawn.Clear();
            foreach (Component c in live) Send(c, "OnGUI");
            Input.before = new HashSet<KeyCode>(Input.held);
            destroying.ForEach(Kill);
            destroying.Clear();
            if (asked != null)
            {
                objects.ToList().ForEach(Kill);
                loaded = asked;
                asked = null;
                builders[loaded]();
            }
        }

        static void Kill(GameObject o)
        {
            if (o.destroyed) return;
            foreach (Component c in o.components)
            {
                Send(c, "OnDestroy");
                c.destroyed = true;
            }
            o.destroyed = true;
            objects.Remove(o);
        }

        internal static void Send(Component c, string message) =>
            c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(c, null);
    }
}

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>For the host: set once Quit is called; the run ends after the frame.</summary>
        public static bool quitting;
        public static void Quit() => quitting = true;
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    /// <summary>Set by the host.</summary>
    public static class Screen
    {
        public static int width, height;
    }

    /// <summary>Set by the host, a fixed step.</summary>
    public static class Time
    {
        public static float deltaTime;
    }

    public enum KeyCode { Escape = 27 }

    /// <summary>Set by the host for each frame.</summary>
    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        public static int touchCount;
        /// <summary>A press at a point this frame; the first button that takes it uses it up.</summary>
        public static Vector2? press;

        /// <summary>The keys held on the frame before, kept by the frame.</summary>
        internal static HashSet<KeyCode> before = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
    }
}
