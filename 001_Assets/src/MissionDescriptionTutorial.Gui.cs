using Assets.Scripts.MManager;
using UnityEngine;

/// <summary>
/// The lessons' message box, which the mission viewer shows its dialogs in too: it sits where
/// MViewer's Message* sizes put it and opens by sliding down to the height its text needs.
/// </summary>
public partial class MissionDescriptionTutorial
{
    /// <summary>
    /// Seconds the box takes to open.
    /// </summary>
    private const float SlideTime = 0.25f;

    /// <summary>
    /// Puts the box back in place, closed, and starts its slide.
    /// </summary>
    public static void ReinitGUIMessage(ref Rect rect, ref bool animate, ref float forceHeight)
    {
        rect = new Rect(MViewer.MessageLeft, MViewer.MessageTop, MViewer.MessageWidth, 0);
        forceHeight = 0;
        animate = true;
    }

    /// <summary>
    /// Opens the box a step towards the height of its text (at least MViewer.MessageHeight);
    /// false once it is open.
    /// </summary>
    public static bool AnimateGUIMessageSlide(ref Rect rect, ref GUIContent content, ref float forceHeight)
    {
        float height = Mathf.Max(MViewer.MessageHeight, GUI.skin.textArea.CalcHeight(content, rect.width));
        forceHeight = Mathf.Min(height, forceHeight + height * Time.deltaTime / SlideTime);
        rect.height = forceHeight;
        return forceHeight < height;
    }
}
