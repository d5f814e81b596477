using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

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

    partial void AwakeMainMenu()
    {
        GuiMenuMain.Awake();
    }

    partial void OnGuiMainMenu()
    {
        GuiMenuMain.OnGui();
    }
}
