// Stand-in for the Unity engine: the value types and math the scripts use.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }

        /// <summary>
        /// A vector of any nonzero length is scaled to length 1 here. Unity sets a vector too small
        /// to normalize to zero.
        /// </summary>
        public void Normalize()
        {
            float length = (float)Math.Sqrt(sqrMagnitude);
            if (length > 0) this = this * (1 / length);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp01(t);
            return a + (b - a) * t;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    // Holds the rotation as Euler angles in degrees; nothing here turns it into a matrix.
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity { get { return new Quaternion(); } }
        public static Quaternion Euler(Vector3 angles) { return new Quaternion { eulerAngles = angles }; }
    }

    // Only the scale part of a GUI matrix: it maps the scripts' virtual canvas to screen pixels.
    public struct Matrix4x4
    {
        internal Vector3 scale;

        public static Matrix4x4 identity { get { return Scale(new Vector3(1, 1, 1)); } }
        public static Matrix4x4 Scale(Vector3 vector) { return new Matrix4x4 { scale = vector }; }

        internal Rect Apply(Rect r) { return new Rect(r.x * scale.x, r.y * scale.y, r.width * scale.x, r.height * scale.y); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

        internal bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }
    }

    public static class Mathf
    {
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
        public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
        public static float Clamp01(float value) { return Math.Clamp(value, 0f, 1f); }
    }
}
