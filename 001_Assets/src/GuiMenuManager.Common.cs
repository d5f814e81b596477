using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

/// <summary>
/// The menu driver's common part: the shared menu updates, the main menu, and the way back from a
/// dialog with no screen of its own.
/// </summary>
public partial class GuiMenuManager
{
    partial void UpdateCommon()
    {
        GuiMenuCommon.Update();
        GuiMenuCameraHelper.Update();
    }

    partial void OnGuiBackOnly()
    {
        GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), GuiMenuCommon.Click.OnBackClick, null);
    }

    /// <summary>
    /// A small window's big text input with its caption: a click on it focuses the field, the
    /// on-screen keyboard types into it. True when the keyboard's Done was pressed.
    /// </summary>
    private bool DrawSmallWindowInput(int top, string caption, ref string text, int maxLength, string control, Delegates.DelegateWithManyParameters onInputClick)
    {
        GuiMenuCommon.Draw.DrawBigInput(top, caption, ref text, true);
        Texture input = CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuBigInput"];
        int inputLeft = (MainMenuTextures["GUI/Textures/Menu3/MenuMainWindow"].width - input.width) / 2 + Consts.MainWindowSmallLeft;
        Rect inputRect = RectHelper.CreateScaledRect(ScaleType.ScalePosition, inputLeft, top + 35 + 59, input.width, input.height, Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);
        ButtonHelper.Button(inputRect, onInputClick);
        return IphoneKeyboardHelper.DrawIphoneKeyboard(ref text, caption, maxLength, false, control);
    }

    partial void AwakeMainMenu()
    {
        GuiMenuMain.Awake();
    }

    partial void OnGuiMainMenu()
    {
        GuiMenuMain.OnGui();
    }
}
