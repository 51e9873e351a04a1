// A stand-in for the game engine, which is not on these machines: the immediate-mode GUI. It
// renders nothing: it records what would be drawn, for the host to print, and hit-tests presses.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>One thing drawn: its kind, rect, text and background texture, and the matrix and colour it was drawn with.</summary>
    public record Drawn(string kind, Rect rect, string text, Texture texture, Matrix4x4 matrix, Color color);

    public static class GUI
    {
        public static int depth;
        public static GUISkin skin = new GUISkin();
        public static Color color = new Color(1, 1, 1, 1);
        public static Color contentColor = new Color(1, 1, 1, 1);
        public static Matrix4x4 matrix;
        /// <summary>For the host: what this frame's OnGUI pass drew, in order.</summary>
        public static readonly List<Drawn> drawn = new List<Drawn>();

        public static void Box(Rect position, string text, GUIStyle style) => Draw("Box", position, text, style.normal.background);

        public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture", position, null, image);

        public static bool Button(Rect position, string text) => Button(position, text, skin.button);

        public static bool Button(Rect position, string text, GUIStyle style) => Draw("Button", position, text, style.normal.background);

        /// <summary>True on each frame a press is held inside it.</summary>
        public static bool RepeatButton(Rect position, string text, GUIStyle style) => Draw("RepeatButton", position, text, style.normal.background);

        /// <summary>Records the drawing; true when this frame's press falls inside it and is not used up.</summary>
        static bool Draw(string kind, Rect position, string text, Texture texture)
        {
            drawn.Add(new Drawn(kind, position, text, texture, matrix, color));
            if (!(Input.press is Vector2 p) || !position.Contains(p)) return false;
            Input.press = null;
            return true;
        }
    }

    public static class GUIUtility
    {
        public static void ScaleAroundPivot(Vector2 scale, Vector2 pivotPoint) => AroundPivot(scale.x, 0, 0, scale.y, pivotPoint);

        /// <summary>Degrees, clockwise on the screen.</summary>
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            float cos = (float)Math.Cos(angle * Math.PI / 180), sin = (float)Math.Sin(angle * Math.PI / 180);
            AroundPivot(cos, -sin, sin, cos, pivotPoint);
        }

        /// <summary>Composes the change about the pivot after what GUI.matrix already does.</summary>
        static void AroundPivot(float a, float b, float c, float d, Vector2 p) =>
            GUI.matrix = Matrix4x4.Plane(1, 0, 0, 1, p.x, p.y) * Matrix4x4.Plane(a, b, c, d, 0, 0) * Matrix4x4.Plane(1, 0, 0, 1, -p.x, -p.y) * GUI.matrix;
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
        public Font font;
        public int fontSize;
    }

    /// <summary>Its button style dresses plain buttons.</summary>
    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
    }

    public class Font : Object { }

    public class Texture : Object { }

    /// <summary>A blank texture: it holds no pixels.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }
}
