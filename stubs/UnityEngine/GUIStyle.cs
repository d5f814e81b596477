// Stand-in for the engine's GUI styles and contents: plain settings; CalcSize and CalcHeight measure
// text deterministically (half a font size a character, 1.2 font sizes a line).
using System;

namespace UnityEngine
{
    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        LowerLeft,
        LowerCenter,
        LowerRight
    }

    public enum FontStyle
    {
        Normal,
        Bold,
        Italic,
        BoldAndItalic
    }

    public enum ImagePosition
    {
        ImageLeft,
        ImageAbove,
        ImageOnly,
        TextOnly
    }

    public partial class Font : Object
    {
    }

    public partial class GUIContent
    {
        public GUIContent()
        {
            text = string.Empty;
        }

        public GUIContent(string text)
        {
            this.text = text;
        }

        public string text { get; set; }

        public Texture image { get; set; }
    }

    public partial class GUIStyleState
    {
        public Color textColor { get; set; } = Color.black;

        public Texture2D background { get; set; }
    }

    public partial class RectOffset
    {
        public RectOffset()
        {
        }

        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public int left { get; set; }

        public int right { get; set; }

        public int top { get; set; }

        public int bottom { get; set; }

        public int horizontal
        {
            get { return left + right; }
        }

        public int vertical
        {
            get { return top + bottom; }
        }
    }

    public partial class GUIStyle
    {
        public GUIStyle()
        {
        }

        /// <summary>
        /// Copies only the settings listed below; imagePosition and the focused state keep their
        /// defaults, whereas Unity's copy constructor copies every setting.
        /// </summary>
        public GUIStyle(GUIStyle other)
        {
            if (other == null)
            {
                return;
            }

            name = other.name;
            fontSize = other.fontSize;
            fontStyle = other.fontStyle;
            alignment = other.alignment;
            wordWrap = other.wordWrap;
            fixedWidth = other.fixedWidth;
            fixedHeight = other.fixedHeight;
            normal = new GUIStyleState { textColor = other.normal.textColor, background = other.normal.background };
            hover = new GUIStyleState { textColor = other.hover.textColor, background = other.hover.background };
            active = new GUIStyleState { textColor = other.active.textColor, background = other.active.background };
            padding = new RectOffset(other.padding.left, other.padding.right, other.padding.top, other.padding.bottom);
        }

        public static GUIStyle none
        {
            // Gives a new style on each call, where Unity hands back one shared instance.
            get { return new GUIStyle(); }
        }

        public string name { get; set; } = string.Empty;

        public int fontSize { get; set; }

        public FontStyle fontStyle { get; set; }

        public TextAnchor alignment { get; set; }

        public bool wordWrap { get; set; }

        public float fixedWidth { get; set; }

        public float fixedHeight { get; set; }

        public ImagePosition imagePosition { get; set; }

        public GUIStyleState normal { get; set; } = new GUIStyleState();

        public GUIStyleState hover { get; set; } = new GUIStyleState();

        public GUIStyleState active { get; set; } = new GUIStyleState();

        public GUIStyleState focused { get; set; } = new GUIStyleState();

        public RectOffset padding { get; set; } = new RectOffset();

        public float lineHeight
        {
            get { return EffectiveSize * 1.2f; }
        }

        private int EffectiveSize
        {
            get { return fontSize > 0 ? fontSize : 12; }
        }

        public Vector2 CalcSize(GUIContent content)
        {
            string text = content?.text ?? string.Empty;
            int longest = 0;
            string[] lines = text.Split('\n');
            foreach (string line in lines)
            {
                longest = Math.Max(longest, line.Length);
            }

            return new Vector2(longest * EffectiveSize * 0.5f + padding.horizontal, lines.Length * lineHeight + padding.vertical);
        }

        public float CalcHeight(GUIContent content, float width)
        {
            string text = content?.text ?? string.Empty;
            float usable = Math.Max(1f, width - padding.horizontal);
            int lines = 0;
            foreach (string line in text.Split('\n'))
            {
                float lineWidth = line.Length * EffectiveSize * 0.5f;
                // Wraps by width alone, not at word boundaries as Unity does: with size 12, no
                // padding and width 100, a 40-character line is 240 wide, so it counts as
                // ceil(2.4) = 3 lines.
                lines += wordWrap ? Math.Max(1, (int)Math.Ceiling(lineWidth / usable)) : 1;
            }

            return lines * lineHeight + padding.vertical;
        }

        public static implicit operator GUIStyle(string name)
        {
            return GUI.skin.GetStyle(name);
        }
    }

    public partial class GUISkin : Object
    {
        public Font font { get; set; }

        public GUIStyle label { get; set; } = new GUIStyle { name = "label", wordWrap = true };

        public GUIStyle textArea { get; set; } = new GUIStyle { name = "textarea", wordWrap = true };

        public GUIStyle GetStyle(string styleName)
        {
            foreach (GUIStyle s in new[] { label, textArea })
            {
                if (string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase))
                {
                    return s;
                }
            }

            // Only label and textarea are known here, and any other name gives a fresh default
            // style with that name, where Unity logs a warning and returns its error style.
            return new GUIStyle { name = styleName };
        }
    }
}
