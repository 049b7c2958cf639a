// Stand-in for the Unity engine: scenes, frames, time, screen, input and saved settings.
// The host registers a builder per scene name in place of the scene files and runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

        // Destroys every object not kept by DontDestroyOnLoad, builds the named scene, then wakes it.
        public static void LoadLevel(string name)
        {
            if (!scenes.ContainsKey(name)) throw new ArgumentException("no scene named " + name);
            Console.WriteLine("scene " + name);
            GameObject.all.RemoveAll(g => !g.kept);
            List<GameObject> created = GameObject.building = new List<GameObject>();
            try { scenes[name](); } finally { GameObject.building = null; }
            foreach (GameObject g in created)
                foreach (Component c in g.components.ToList())
                    if (GameObject.all.Contains(g)) c.Send("Awake");
        }

        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public static class Host
    {
        public const float Step = 0.02f;

        public static void AddScene(string name, Action build) { Application.scenes[name] = build; }

        // One frame: Start for new scripts, then FixedUpdate and the bodies (unless timeScale is 0),
        // Update and OnGUI, each only for scripts still in the scene and active.
        public static void Frame()
        {
            Time.deltaTime = Step * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Scripts().Where(b => !b.started))
            {
                b.started = true;
                Run(b, "Start");
            }
            if (Time.timeScale > 0)
            {
                foreach (MonoBehaviour b in Scripts()) Run(b, "FixedUpdate");
                foreach (Rigidbody body in GameObject.all.Where(g => g.activeSelf).Select(g => g.rigidbody).Where(r => r != null)) body.Step();
            }
            foreach (MonoBehaviour b in Scripts()) Run(b, "Update");
            GUI.drawn.Clear();
            foreach (MonoBehaviour b in Scripts().OrderByDescending(b => b.depth))
            {
                GUI.matrix = Matrix4x4.identity;
                GUI.color = Color.white;
                GUI.depth = b.depth;
                Run(b, "OnGUI");
                b.depth = GUI.depth;
            }
            GUI.click = null;
        }

        // Clicks the screen point in the next frame's GUI.
        public static void Click(float x, float y) { GUI.click = new[] { x, y }; }

        public static IReadOnlyList<GUI.Item> Drawn { get { return GUI.drawn; } }

        private static List<MonoBehaviour> Scripts()
        {
            return GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        private static void Run(MonoBehaviour b, string message)
        {
            if (GameObject.all.Contains(b.gameObject) && b.gameObject.activeSelf && b.started) b.Send(message);
        }
    }

    public static class Time
    {
        public static float time;
        public static float deltaTime;
        public static float fixedDeltaTime = Host.Step;
        public static float timeScale = 1;
    }

    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Input
    {
        public static Vector3 acceleration;
    }

    // Saved settings, kept in memory for the run.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) ? (float)v : defaultValue; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
    }
}
