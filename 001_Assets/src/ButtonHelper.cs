using UnityEngine;

/// <summary>
/// The menus' buttons: an invisible hit area over what the caller draws. A click in it calls the
/// callback and the button reports true in that frame. While NeedToDrawButton is false (a window
/// over the screen) only buttons made with createButtonAnyway answer; a button that can't answer
/// takes no click from the buttons under it. A click plays the menu's click sound.
/// </summary>
public static class ButtonHelper
{
    private static bool needToDrawButton = true;

    public static bool NeedToDrawButton
    {
        get { return needToDrawButton; }
        set { needToDrawButton = value; }
    }

    public static bool Button(Rect rect, Delegates.DelegateWithoutParameters onClick)
    {
        return Button(rect, onClick, null, null, true, false);
    }

    public static bool Button(Rect rect, Delegates.DelegateWithManyParameters onClick)
    {
        return Button(rect, onClick, null);
    }

    public static bool Button(Rect rect, Delegates.DelegateWithManyParameters onClick, object[] parameters)
    {
        return Button(rect, onClick, parameters, null, null, true, false);
    }

    public static bool Button(Rect rect, Delegates.DelegateWithoutParameters onClick, Rect? touchRect, Vector2? touchOffset, bool isClickable, bool createButtonAnyway)
    {
        bool isClicked = IsClicked(rect, touchRect, touchOffset, isClickable, createButtonAnyway, null);
        if (isClicked && onClick != null)
        {
            onClick();
        }
        return isClicked;
    }

    public static bool Button(Rect rect, Delegates.DelegateWithManyParameters onClick, object[] parameters, Rect? touchRect, Vector2? touchOffset, bool isClickable, bool createButtonAnyway, string newFeatureName = null)
    {
        bool isClicked = IsClicked(rect, touchRect, touchOffset, isClickable, createButtonAnyway, newFeatureName);
        if (isClicked && onClick != null)
        {
            onClick(parameters);
        }
        return isClicked;
    }

    /// <summary>
    /// The hit area is touchRect when given, else the rect, moved by touchOffset; it is shown in the
    /// screen log as a button, with the new feature's name when there is one.
    /// </summary>
    private static bool IsClicked(Rect rect, Rect? touchRect, Vector2? touchOffset, bool isClickable, bool createButtonAnyway, string newFeatureName)
    {
        Rect hitRect = touchRect ?? rect;
        if (touchOffset.HasValue)
        {
            hitRect = new Rect(hitRect.x + touchOffset.Value.x, hitRect.y + touchOffset.Value.y, hitRect.width, hitRect.height);
        }
        if (!isClickable || !(NeedToDrawButton || createButtonAnyway))
        {
            return false;
        }
        bool isClicked = GUI.Button(hitRect, newFeatureName ?? string.Empty, GUIStyle.none);
        if (isClicked)
        {
            Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon.Audio.OnClick();
        }
        return isClicked;
    }
}
