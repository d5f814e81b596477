using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The in-game pause dialog's part for the single-player options screen: Resume closes it and the
/// game goes on; while a replay plays, the screen offers Resume, Tournaments and Main menu instead.
/// </summary>
public static partial class GuiMenuInGamePause
{
    public static void OnSingleplayerResumeClick()
    {
        GuiMenuInGameSingleplayerOptions.SetSelectedIndexToDefault();
        GameContent.Instance.HidePausedDialog();
    }

    /// <summary>
    /// The options box is always in sight on this screen: its icon is selected again.
    /// </summary>
    public static void OnSingleplayerOptionsClick()
    {
        GuiMenuInGameSingleplayerOptions.SetSelectedIndexToDefault();
    }

    /// <summary>
    /// A replay has no options to set nor mission to play again: it goes on, or ends in the
    /// tournaments or the main menu.
    /// </summary>
    public static void DrawButtonsForVideoPause()
    {
        GuiMenuCommon.Draw.DrawBorderLine(true);
        GuiMenuCommon.Draw.DrawNavigationLine();
        GuiMenuCommon.Draw.DrawZebra();

        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"], LocalizationManager.ToLocalizedString(LocalizationKey.Resume).ToUpper(), OnSingleplayerResumeClick, 0, 3);
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuTournamentIcon"], LocalizationManager.ToLocalizedString(LocalizationKey.Tournaments).ToUpper(), OnSingleplayerReturnToTournamentsClick, 1, 3);
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), OnSingleplayerMainMenuClick, 2, 3);
    }

    static partial void OnGuiSingleplayerOptions()
    {
        GuiMenuInGameSingleplayerOptions.OnGui();
    }

    static partial void UpdateSingleplayerOptions()
    {
        GuiMenuInGameSingleplayerOptions.Update();
    }
}
