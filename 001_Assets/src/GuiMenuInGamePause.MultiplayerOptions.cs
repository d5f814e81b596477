using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The in-game pause dialog's part for the multiplayer options screen, over the round that goes on
/// (a network game is not paused): Resume closes it, Chat opens the round's chat, Main menu leaves
/// the room for the menu (PlayerFactory.GoToMenu leaves it).
/// </summary>
public static partial class GuiMenuInGamePause
{
    public static void OnMultiplayerResumeClick()
    {
        GameContent.Instance.HidePausedDialog();
    }

    public static void OnMultiplayerChatClick()
    {
        Dialog = GuiMenuInGamePauseDialog.MultiplayerPauseChat;
    }

    private static void OnGuiMultiplayerOptions()
    {
        GuiMenuCommon.Draw.DrawBorderLine(true);
        GuiMenuCommon.Draw.DrawNavigationLine();
        GuiMenuCommon.Draw.DrawZebra();

        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconResume"], LocalizationManager.ToLocalizedString(LocalizationKey.Resume).ToUpper(), OnMultiplayerResumeClick, 0, 3);
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconChat"], LocalizationManager.ToLocalizedString(LocalizationKey.Chat).ToUpper(), OnMultiplayerChatClick, 1, 3);
        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.MainMenu).ToUpper(), OnSingleplayerMainMenuClick, 2, 3);
    }
}
