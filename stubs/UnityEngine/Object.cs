// Stand-in for the Unity engine: objects, components and the messages sent to scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Removes a GameObject at once and ignores components. Unity destroys just the component
        /// when given one, and delays destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) GameObject.all.Remove(go);
        }

        /// <summary>
        /// Only a GameObject is kept here. Unity also accepts a component and keeps its GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
            if (obj is GameObject go) go.kept = true;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal static List<GameObject> building;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            building?.Add(this);
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (building == null) component.Send("Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        public void SetActive(bool value) { activeSelf = value; }

        /// <summary>
        /// A missing method is skipped in silence. Unity's SendMessage logs an error when no
        /// receiver has it.
        /// </summary>
        public void SendMessage(string method, object value)
        {
            foreach (Component c in components.ToList()) c.Send(method, value);
        }

        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(g => g.activeSelf && g.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.Where(g => g.activeSelf && g.tag == tag).ToArray();
        }

        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        // Calls the script's message method of that name, public or private, if it has one.
        internal void Send(string method, params object[] args)
        {
            MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && m.GetParameters().Length == args.Length) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal int depth;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
    }
}
