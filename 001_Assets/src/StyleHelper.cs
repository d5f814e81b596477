using UnityEngine;

/// <summary>
/// The menus' label style and text measures. LabelStyle is a fresh copy of the menu's label style
/// each time, so what a caller changes on it stays with that caller.
/// </summary>
public static class StyleHelper
{
    public static GUIStyle LabelStyle
    {
        get { return new GUIStyle(GuiMenuManager.Instance.LabelStyle); }
    }

    public static GUIContent GuiContent(string text)
    {
        return new GUIContent(text);
    }

    /// <summary>
    /// The width of the text in the style, in units of the 960x640 layout.
    /// </summary>
    public static int GetStringWidth(string text, GUIStyle style)
    {
        return (int)(style.CalcSize(GuiContent(text)).x / DeviceMultipliers.SizeMultiplier);
    }
}
