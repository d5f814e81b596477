using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The menu driver's part for a notification that waits for its Ok: the Ok under its text.
/// </summary>
public partial class GuiMenuManager
{
    partial void OnGuiNotificationOk()
    {
        if (AlertHelper.IsNotificationWithOkButton)
        {
            GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(AlertHelper.OnNotificationOkClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Ok), 405, 60, 480, 0);
        }
    }
}
