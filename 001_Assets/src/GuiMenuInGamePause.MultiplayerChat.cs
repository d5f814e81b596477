using System.Linq;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The in-game pause dialog's part for the round's chat: the last lines with their senders, the
/// line being typed and Send, which sends it to the room (a pilot whose chat is blocked is told so
/// instead); Back returns to the options.
/// </summary>
public static partial class GuiMenuInGamePause
{
    private const int ChatLinesShown = 6;

    private static string chatMessage = string.Empty;

    public static void OnMultiplayerSendChatClick(object[] parameters)
    {
        if (NetworkManager.IsChatBlocked)
        {
            AlertHelper.AddAlertWindow(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), LocalizationManager.ToLocalizedString(LocalizationKey.ChatBannedMessage));
        }
        else
        {
            PlayerFactory.SendChatMessage(chatMessage.Trim());
        }

        chatMessage = string.Empty;
    }

    public static void OnMultiplayerChatBackClick()
    {
        Dialog = GuiMenuInGamePauseDialog.MultiplayerPauseOptions;
    }

    private static void OnGuiMultiplayerChat()
    {
        GuiMenuCommon.Draw.DrawBorderLine(true);
        GuiMenuCommon.Draw.DrawNavigationLine();
        GuiMenuCommon.Draw.DrawMainWindowSmall(LocalizationManager.ToLocalizedString(LocalizationKey.Chat), true);

        int line = 0;
        foreach (var message in Chat.Messages.Skip(Chat.Messages.Count - ChatLinesShown))
        {
            GuiMenuCommon.Draw.DrawStatisticsParameter(Consts.MainWindowSmallLeft + 20, 120 + 40 * line++, message.Key + ":", message.Value,
                Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom, true, false, 640);
        }

        chatMessage = GuiMenuCommon.Draw.DrawMessageInputBox(null, null, null, chatMessage, Consts.MainWindowSmallLeft, 0, 20, 360);
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindowSmall(OnMultiplayerSendChatClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Send), chatMessage.Trim().Length > 0, true);

        GuiMenuCommon.Draw.DrawIcon(CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuIconBack"], LocalizationManager.ToLocalizedString(LocalizationKey.Back).ToUpper(), OnMultiplayerChatBackClick, 0, 1);
    }
}
