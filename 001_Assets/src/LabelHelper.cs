using UnityEngine;

/// <summary>
/// The menus' text labels.
/// </summary>
public static class LabelHelper
{
    public static void GuiLabel(Rect rect, string text, GUIStyle style)
    {
        GUI.Label(rect, text, style);
    }
}
