// Stand-in for the engine's immediate-mode GUI: each draw call appends to the frame's screen log
// (Engine.Screen); Button, RepeatButton and Toggle answer true when this frame's click falls in their
// rect (group and scroll offsets applied), and the first control that takes the click uses it up; TextField gives the text the host typed into the focused
// field. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>One GUI draw call of a frame: its kind, its rect on the screen, and its text or texture name.</summary>
    public sealed partial class GuiEntry
    {
        public GuiEntry(string kind, Rect rect, string text)
        {
            Kind = kind;
            Rect = rect;
            Text = text;
        }

        public string Kind { get; }

        public Rect Rect { get; }

        public string Text { get; }

        public override string ToString()
        {
            return string.Format("{0} {1},{2},{3},{4} {5}", Kind, Rect.x, Rect.y, Rect.width, Rect.height, Text);
        }
    }

    public enum ScaleMode
    {
        StretchToFill,
        ScaleAndCrop,
        ScaleToFit
    }

    public static partial class GUI
    {
        private static readonly Stack<Vector2> Offsets = new Stack<Vector2>();
        private static readonly Dictionary<string, string> Typed = new Dictionary<string, string>();
        private static string nextControlName;
        private static string focusedControl;
        private static Rect? focusedRect;
        private static string pendingText;
        private static GUISkin guiSkin;

        public static GUISkin skin
        {
            get { return guiSkin ?? (guiSkin = new GUISkin()); }
            set { guiSkin = value; }
        }

        public static Color color { get; set; } = Color.white;

        public static bool enabled { get; set; } = true;

        public static bool changed { get; set; }

        internal static void BeginFrame()
        {
            Offsets.Clear();
            Offsets.Push(Vector2.zero);
            // OnGUI runs once per frame with one event: MouseDown when a click is pending and
            // Repaint otherwise. Unity calls OnGUI once for each event, Layout and Repaint
            // included.
            Event.current = new Event(Input.ClickPoint);
            if (pendingText != null && focusedRect == null && focusedControl == null)
            {
                pendingText = null;
            }
        }

        internal static void Reset()
        {
            Typed.Clear();
            nextControlName = focusedControl = pendingText = null;
            focusedRect = null;
            guiSkin = null;
            color = Color.white;
            enabled = true;
        }

        /// <summary>Text the host typed: the focused TextField takes it in its next call.</summary>
        internal static void Type(string text)
        {
            pendingText = (pendingText ?? string.Empty) + text;
        }

        private static Rect ToScreen(Rect position)
        {
            Vector2 offset = Offsets.Count > 0 ? Offsets.Peek() : Vector2.zero;
            return new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
        }

        private static Rect Draw(string kind, Rect position, string text)
        {
            Rect onScreen = ToScreen(position);
            Engine.Screen.Add(new GuiEntry(kind, onScreen, text ?? string.Empty));
            return onScreen;
        }

        private static bool Clicked(Rect onScreen)
        {
            Vector2? point = Input.ClickPoint;
            if (Event.current.type == EventType.Used || !enabled || !point.HasValue || !onScreen.Contains(point.Value))
            {
                return false;
            }

            Event.current.type = EventType.Used;
            return true;
        }

        private static string Describe(GUIContent content)
        {
            if (content == null)
            {
                return string.Empty;
            }

            return !string.IsNullOrEmpty(content.text) || content.image == null ? content.text : "[" + content.image.name + "]";
        }

        private static string Describe(Texture image)
        {
            return image == null ? "[]" : "[" + image.name + "]";
        }

        public static void Label(Rect position, string text)
        {
            Draw("Label", position, text);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw("Label", position, text);
        }

        public static void Label(Rect position, GUIContent content, GUIStyle style)
        {
            Draw("Label", position, Describe(content));
        }

        public static void Box(Rect position, string text)
        {
            Draw("Box", position, text);
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Draw("Texture", position, Describe(image));
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
        {
            Draw("Texture", position, Describe(image));
        }

        public static bool Button(Rect position, string text)
        {
            return Clicked(Draw("Button", position, text));
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Clicked(Draw("Button", position, text));
        }

        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Rect onScreen = Draw("Slider", position, value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (Clicked(onScreen) && onScreen.width > 0)
            {
                float t = (Input.ClickPoint.Value.x - onScreen.x) / onScreen.width;
                return leftValue + (rightValue - leftValue) * t;
            }

            return value;
        }

        public static string TextField(Rect position, string text, int maxLength)
        {
            return Field("TextField", position, text, maxLength);
        }

        public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
        {
            return Field("TextField", position, text, maxLength);
        }

        public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style)
        {
            return Field("PasswordField", position, password, maxLength, maskChar);
        }

        private static string Field(string kind, Rect position, string text, int maxLength, char mask = '\0')
        {
            string name = nextControlName;
            nextControlName = null;
            text = text ?? string.Empty;
            Rect onScreen = ToScreen(position);
            if (Clicked(onScreen))
            {
                focusedRect = onScreen;
                focusedControl = name;
            }

            bool focused = name != null ? name == focusedControl : focusedRect.HasValue && focusedRect.Value == onScreen;
            if (focused && pendingText != null)
            {
                text += pendingText;
                pendingText = null;
                changed = true;
            }

            if (maxLength >= 0 && text.Length > maxLength)
            {
                text = text.Substring(0, maxLength);
            }

            Draw(kind, position, mask == '\0' ? text : new string(mask, text.Length));
            return text;
        }

        public static void SetNextControlName(string name)
        {
            nextControlName = name;
        }

        public static string GetNameOfFocusedControl()
        {
            return focusedControl ?? string.Empty;
        }

        public static void FocusControl(string name)
        {
            focusedControl = name;
            focusedRect = null;
        }

        public static void BeginGroup(Rect position)
        {
            Rect onScreen = ToScreen(position);
            // Only the offset is pushed, so controls outside the group's rect still draw and take
            // clicks, whereas Unity clips them to the group.
            Offsets.Push(new Vector2(onScreen.x, onScreen.y));
        }

        public static void EndGroup()
        {
            if (Offsets.Count > 1)
            {
                Offsets.Pop();
            }
        }

        public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
        {
            Rect onScreen = Draw("ScrollView", position, string.Empty);
            Offsets.Push(new Vector2(onScreen.x - scrollPosition.x, onScreen.y - scrollPosition.y));
            // The scroll position comes back unchanged, since no input here scrolls the view,
            // unlike Unity, which updates it from scrollbar drags and the wheel.
            return scrollPosition;
        }

        public static void EndScrollView()
        {
            EndGroup();
        }
    }

    public static partial class GUILayout
    {
        private static Rect area;
        private static float cursor;

        public static void BeginArea(Rect screenRect)
        {
            area = screenRect;
            cursor = 0f;
            GUI.BeginGroup(screenRect);
        }

        public static void EndArea()
        {
            GUI.EndGroup();
        }

        private static Rect Next(string text)
        {
            Vector2 size = GUI.skin.label.CalcSize(new GUIContent(text));
            // Each control is stacked below the last at its label size and widened to the area's
            // width. The layout options are ignored, unlike Unity, which applies them.
            var rect = new Rect(0f, cursor, Math.Max(size.x, area.width), size.y);
            cursor += size.y;
            return rect;
        }

        public static void Label(string text, params GUILayoutOption[] options)
        {
            GUI.Label(Next(text), text);
        }

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            return GUI.Button(Next(text), text);
        }
    }

    public sealed partial class GUILayoutOption
    {
    }

    public enum EventType
    {
        MouseDown = 0,
        Repaint = 7,
        Used = 12
    }

    public sealed partial class Event
    {
        internal Event(Vector2? click)
        {
            type = click.HasValue ? EventType.MouseDown : EventType.Repaint;
            mousePosition = click ?? Vector2.zero;
        }

        public static Event current { get; set; }

        public EventType type { get; set; }

        public Vector2 mousePosition { get; set; }

        public KeyCode keyCode { get; set; }

    }
}
