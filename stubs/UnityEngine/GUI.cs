// Stand-in for the Unity engine: immediate-mode GUI. Each drawn item is recorded with its screen
// rect and name for the host to show; a click the host gives makes the first Button under it true.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public static Texture2D whiteTexture { get; } = new Texture2D(4, 4) { name = "whiteTexture" };
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name = "";
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
    }

    public static class GUI
    {
        public class Item
        {
            public string Kind, Name;
            public Rect Rect;
            public Color Color;
        }

        internal static readonly List<Item> drawn = new List<Item>();
        internal static float[] click;

        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static Color color = Color.white;
        public static int depth;

        public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text, null, style); }
        public static bool Button(Rect position, Texture image, GUIStyle style) { return Button(position, null, image, style); }

        /// <summary>
        /// Unity's Button reports a click on mouse release over it. Here a Host.Click point makes
        /// only the first button recorded under it true, and is then used up.
        /// </summary>
        private static bool Button(Rect position, string text, Texture image, GUIStyle style)
        {
            Rect r = Record("Button", position, text, image, style.name);
            if (click == null || !r.Contains(click[0], click[1])) return false;
            click = null;
            return true;
        }

        public static void DrawTexture(Rect position, Texture image) { Record("Texture", position, null, image, ""); }
        public static void Box(Rect position, string text) { Record("Box", position, text, null, "box"); }
        public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text, null, style.name); }
        /// <summary>
        /// Returns the text unchanged, as no typing reaches this stub. Unity returns the text as
        /// the user edited it.
        /// </summary>
        public static string TextArea(Rect position, string text, GUIStyle style) { Record("TextArea", position, text, null, style.name); return text; }

        private static Rect Record(string kind, Rect position, string text, Texture image, string styleName)
        {
            string name = !string.IsNullOrEmpty(text) ? text : image != null ? image.name : styleName;
            Rect r = matrix.Apply(position);
            drawn.Add(new Item { Kind = kind, Name = name, Rect = r, Color = color });
            return r;
        }
    }
}
