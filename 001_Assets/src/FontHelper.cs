using UnityEngine;

/// <summary>
/// The GUI's font size: SetFontSize puts the game font of that size (GUI/Fonts/Gost36 for Pt36)
/// on the GUI skin.
/// </summary>
public static class FontHelper
{
    public static FontSize CurrentFontSize { get; private set; }

    public static void SetFontSize(FontSize size)
    {
        CurrentFontSize = size;
        GUI.skin.font = (Font)Resources.Load("GUI/Fonts/Gost" + size.ToString().Substring(2), typeof(Font));
    }
}
