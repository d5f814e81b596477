using UnityEngine;

/// <summary>
/// The on-screen keyboard of a phone for a menu text field: ShowKeyboard opens it for the named
/// field, DrawIphoneKeyboard edits the field's text through it while it is open (a text line at
/// the top of the screen) and tells when the player closes it with Return.
/// </summary>
public static class IphoneKeyboardHelper
{
    private static string shownFor;

    public static void ShowKeyboard(string controlName)
    {
        shownFor = controlName;
        GUI.FocusControl(controlName);
    }

    public static void HideKeyboard()
    {
        shownFor = null;
    }

    public static bool DrawIphoneKeyboard(ref string text, string placeholder, int maxLength, bool autocorrection, string controlName)
    {
        if (shownFor != controlName)
        {
            return false;
        }

        GUI.SetNextControlName(controlName);
        text = GUI.TextField(new Rect(0, 0, Screen.width, 40 * DeviceMultipliers.SizeMultiplier), text ?? string.Empty, maxLength);
        if (string.IsNullOrEmpty(text))
        {
            GUI.Label(new Rect(0, 0, Screen.width, 40 * DeviceMultipliers.SizeMultiplier), placeholder);
        }

        if (Input.GetKeyDown(KeyCode.Return))
        {
            HideKeyboard();
            return true;
        }
        return false;
    }
}
