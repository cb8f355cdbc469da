// Stand-in for the Unity engine (UnityEngine.dll), which no registry serves: the immediate-mode GUI.
// Nothing is rendered; each control records what it drew and where, so the host can print the screen,
// and a click the host makes is answered by the control under it in the next OnGUI pass.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>One control drawn this frame: its kind, its text (or a slider's value) or texture, and its screen rect.</summary>
    public sealed record GUIRecord(string control, string text, Texture texture, Rect rect);

    public static class GUI
    {
        static readonly Stack<Rect> groups = new Stack<Rect>();
        static float clickX, clickY;
        static bool clicked;

        public static GUISkin skin { get; set; } = new GUISkin();

        /// <summary>For the host: what the OnGUI pass of the last frame drew.</summary>
        public static readonly List<GUIRecord> records = new List<GUIRecord>();

        /// <summary>For the host: clicks a screen point for the next OnGUI pass.</summary>
        public static void Click(float x, float y)
        {
            clickX = x;
            clickY = y;
            clicked = true;
        }

        public static void Label(Rect position, string text)
        {
            Draw("Label", position, text);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw("Label", position, text);
        }

        public static void Box(Rect position, string text)
        {
            Draw("Box", position, text);
        }

        public static bool Button(Rect position, string text)
        {
            return Hit(Draw("Button", position, text));
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Button(position, text);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
        {
            records.Add(new GUIRecord("DrawTexture", null, image, OnScreen(position)));
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            return Slide("HorizontalSlider", position, value, 0, leftValue, rightValue, true);
        }

        public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue)
        {
            return Slide("VerticalSlider", position, value, 0, topValue, bottomValue, false);
        }

        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
        {
            return Slide("HorizontalScrollbar", position, value, size, leftValue, rightValue, true);
        }

        public static float VerticalScrollbar(Rect position, float value, float size, float topValue, float bottomValue)
        {
            return Slide("VerticalScrollbar", position, value, size, topValue, bottomValue, false);
        }

        public static void BeginGroup(Rect position)
        {
            groups.Push(OnScreen(position));
        }

        public static void BeginGroup(Rect position, string text, GUIStyle style)
        {
            groups.Push(Draw("Group", position, text));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }

        /// <summary>A slider or scrollbar under the click takes the value at that point; a scrollbar's thumb stays inside its range.</summary>
        static float Slide(string control, Rect position, float value, float size, float start, float end, bool across)
        {
            Rect onScreen = OnScreen(position);
            if (Hit(onScreen))
            {
                float share = across ? (clickX - onScreen.x) / onScreen.width : (clickY - onScreen.y) / onScreen.height;
                value = Math.Clamp(start + share * (end - start), Math.Min(start, end), Math.Max(start, end) - size);
            }
            records.Add(new GUIRecord(control, value.ToString(System.Globalization.CultureInfo.InvariantCulture), null, onScreen));
            return value;
        }

        static Rect Draw(string control, Rect position, string text)
        {
            Rect onScreen = OnScreen(position);
            records.Add(new GUIRecord(control, text, null, onScreen));
            return onScreen;
        }

        static Rect OnScreen(Rect position)
        {
            return groups.Count == 0 ? position : new Rect(groups.Peek().x + position.x, groups.Peek().y + position.y, position.width, position.height);
        }

        /// <summary>The first control under the click takes it.</summary>
        static bool Hit(Rect onScreen)
        {
            if (!clicked || !onScreen.Contains(clickX, clickY))
                return false;
            clicked = false;
            return true;
        }

        internal static void BeginPass()
        {
            records.Clear();
            groups.Clear();
        }

        internal static void EndFrame()
        {
            clicked = false;
        }
    }

    public class GUISkin : ScriptableObject
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUIStyle button = new GUIStyle();
    }

    [Serializable]
    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
        public RectOffset border = new RectOffset();
        public RectOffset padding = new RectOffset();
        public int fontSize;
    }

    [Serializable]
    public class GUIStyleState
    {
    }

    [Serializable]
    public class RectOffset
    {
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        internal bool Contains(float px, float py)
        {
            return px >= x && px < x + width && py >= y && py < y + height;
        }
    }

    public enum ScaleMode
    {
        StretchToFill
    }
}
