// Stand-in for the Unity engine: sound, animation, light, camera, body and collider components.
// What a player would hear or see outside the GUI prints one line; nothing is mixed or rendered.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        private float vol = 1;
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public float volume
        {
            get { return vol; }
            // This setter stores any value, unlike Unity, which clamps volume to the range 0 to 1.
            set
            {
                if (isPlaying && value != vol) Console.WriteLine("sound " + name + " volume " + Format(value));
                vol = value;
            }
        }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound " + name + " plays " + (clip == null ? "nothing" : clip.name) + " at " + Format(vol));
        }

        public void Stop()
        {
            if (isPlaying) Console.WriteLine("sound " + name + " stops");
            isPlaying = false;
        }

        internal static string Format(float value)
        {
            return value.ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    public class AnimationClip : Object { }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState(); }

        /// <summary>
        /// An unknown clip name throws KeyNotFoundException here. Unity returns null.
        /// </summary>
        public AnimationState this[string name] { get { return states[name]; } }

        public bool Play(string animation)
        {
            if (!states.ContainsKey(animation)) return false;
            Console.WriteLine("animation " + name + " plays " + animation + " at speed " + AudioSource.Format(states[animation].speed));
            return true;
        }
    }

    public class Light : Behaviour
    {
        private float value;

        public float intensity
        {
            get { return value; }
            set { this.value = value; Console.WriteLine("light " + name + " intensity " + AudioSource.Format(value)); }
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5;
    }

    // Moves by its velocity each physics step; AddForce changes the velocity (mass 1). No solver.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;

        /// <summary>
        /// No gravity acts on the body here, unlike a Unity Rigidbody, which uses gravity by
        /// default.
        /// </summary>
        public void AddForce(Vector3 force) { velocity = velocity + force * Time.fixedDeltaTime; }

        internal void Step() { transform.position = transform.position + velocity * Time.fixedDeltaTime; }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Collision
    {
        public Collision(GameObject other) { gameObject = other; }
        public GameObject gameObject { get; }
    }
}
