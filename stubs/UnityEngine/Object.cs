// A stand-in for the game engine, which is not on these machines: the scene's objects and their
// components, with only the members that src/ and play/ call.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object is false, and equal to null, as in the engine.
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        /// <summary>
        /// Clones a GameObject with all its components: each field value is copied, and a reference
        /// to the original's own GameObject or components points at the clone's. Awake then runs.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            Dictionary<Object, Object> own = new Dictionary<Object, Object> { [source] = clone };
            foreach (Component c in source.components)
            {
                Component copy = (Component)Activator.CreateInstance(c.GetType());
                copy.gameObject = clone;
                clone.components.Add(copy);
                own[c] = copy;
            }
            foreach (Component c in source.components)
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(c);
                        f.SetValue(own[c], value is Object o && own.ContainsKey(o) ? own[o] : value);
                    }
            foreach (Component c in clone.components) SceneManager.Send(c, "Awake");
            return clone as T;
        }

        /// <summary>Takes effect at the end of the frame, with OnDestroy.</summary>
        public static void Destroy(Object obj) => SceneManager.destroying.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        readonly bool prefab;

        /// <summary>Joins the loaded scene.</summary>
        public GameObject(string name) : this(name, false) { }

        GameObject(string name, bool prefab)
        {
            this.name = name;
            this.prefab = prefab;
            if (!prefab) SceneManager.objects.Add(this);
        }

        /// <summary>For the host: an object outside the scene, never updated nor found, only cloned and edited.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, true);

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (!prefab) SceneManager.Send(c, "Awake");
            return c;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public static GameObject[] FindGameObjectsWithTag(string tag) => SceneManager.objects.FindAll(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour { }
}
