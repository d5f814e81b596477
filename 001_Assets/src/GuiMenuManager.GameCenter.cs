/*
 * Drives the game-center screen through three states: typing a game-center name, waiting for the
 * own user (MineUser) to arrive, and the tabbed view. The field gameCenterTab picks which of
 * OnGuiFriends, OnGuiFriendRequests or OnGuiMessages draws the rows. Each tab's click handler sets
 * the tab and asks LorroBexCenterManager to reload that tab's data. UpdateGameCenter runs each
 * frame and appends delivered private messages to messagesRead, which OnGuiMessages lists. Rows
 * share one layout, with up to three rows on a fixed vertical pitch.
 */
using System.Collections.Generic;
using Assets.Scripts.Localization;
using GameCenterUtils.Models;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using Plugins.GameCenter;
using UnityEngine;

/// <summary>
/// The menu driver's part for the game center. A player with no game-center name types one first;
/// it is kept in the profile and the game center starts with the next ping of the backend, as at
/// the game's start. Then three tabs: the friends (MESSAGE, REMOVE; FIND looks for players by
/// name, each found one with ADD), the friend requests sent to the player (ADD accepts, REJECT),
/// and the private messages: those delivered are read here (and marked as delivered), and a
/// message is sent to the friend chosen with MESSAGE.
/// </summary>
public partial class GuiMenuManager
{
    /// <summary>
    /// Control name passed both to ShowKeyboard and to the name input's keyboard drawing, so the
    /// on-screen keyboard is tied to the name field.
    /// </summary>
    private const string GameCenterNameControl = "GameCenterName";

    /// <summary>
    /// Control name for the player search, which uses its own keyboard so it does not type into the
    /// name field.
    /// </summary>
    private const string FindPlayerControl = "FindPlayer";

    /// <summary>
    /// Used as the maximum length for both the game-center name and the search text.
    /// </summary>
    private const int GameCenterNameMaxLength = 20;

    /// <summary>
    /// Row n's top is 230 + 90·n. The three shown rows sit at 230, 320 and 410.
    /// </summary>
    private const int GameCenterRowsTop = 230;

    private const int GameCenterRowHeight = 90;

    /// <summary>
    /// Caps each tab's list. On the friends tab, friends and found players share these three rows.
    /// </summary>
    private const int GameCenterRowsShown = 3;

    private enum GameCenterTab
    {
        Friends,
        Requests,
        Messages
    }

    /// <summary>
    /// Reset to Friends each time the screen wakes.
    /// </summary>
    private GameCenterTab gameCenterTab;

    private string gameCenterName = string.Empty;

    private string playerToFind = string.Empty;

    /// <summary>
    /// Replaced wholesale by the search callback, and emptied again on Awake.
    /// </summary>
    private List<User> foundPlayers = new List<User>();

    /// <summary>
    /// Set by a friend's MESSAGE button. The send box on the messages tab appears only while this
    /// is set.
    /// </summary>
    private User messageRecipient;

    private string messageToSend = string.Empty;

    /// <summary>
    /// Grows with each batch UpdateGameCenter sees. Awake does not clear it, so messages read
    /// earlier stay listed when the screen is opened again.
    /// </summary>
    private readonly List<Message> messagesRead = new List<Message>();

    partial void AwakeGameCenter()
    {
        gameCenterTab = GameCenterTab.Friends;
        foundPlayers = new List<User>();
        // Closes any keyboard left open before deciding whether to open the name keyboard.
        IphoneKeyboardHelper.HideKeyboard();
        if (string.IsNullOrEmpty(Profile.ProfileData.GameCenterName))
        {
            IphoneKeyboardHelper.ShowKeyboard(GameCenterNameControl);
        }
        else
        {
            // The friends list is loaded only once a name exists, since without one the name entry
            // is shown instead.
            LorroBexCenterManager.LoadFrends();
        }
    }

    partial void UpdateGameCenter()
    {
        List<Message> delivered = LorroBexCenterManager.UserMessages;
        if (delivered != null && delivered.Count > 0)
        {
            // Each non-empty batch is appended and then marked as delivered through the manager.
            messagesRead.AddRange(delivered);
            LorroBexCenterManager.MarkMessagesAsDelivered(delivered);
        }
    }

    partial void OnGuiGameCenter()
    {
        // The Back button is drawn in all three states.
        OnGuiBackOnly();
        User mineUser = LorroBexCenterManager.MineUser;
        if (string.IsNullOrEmpty(Profile.ProfileData.GameCenterName))
        {
            OnGuiGameCenterName();
        }
        else if (mineUser == null)
        {
            GuiMenuCommon.Draw.DrawMainWindow(Profile.ProfileData.GameCenterName);
            // The row has no button, so the onClick and parameters passed are unused.
            DrawGameCenterRow(0, LocalizationManager.ToLocalizedString(LocalizationKey.ConnectingToGamingArea), null, null, null);
        }
        else
        {
            GuiMenuCommon.Draw.DrawMainWindow(mineUser.Name);
            GuiMenuCommon.Draw.DrawTopLeftButton(Consts.MainWindowLeft, 140, LocalizationManager.ToLocalizedString(LocalizationKey.Friends), OnGameCenterTabClick, isMarked: gameCenterTab == GameCenterTab.Friends);
            GuiMenuCommon.Draw.DrawTopCentralButton(Consts.MainWindowLeft, 140, LocalizationManager.ToLocalizedString(LocalizationKey.FriendsRequests), OnGameCenterRequestsTabClick, isMarked: gameCenterTab == GameCenterTab.Requests);
            string messages = LocalizationManager.ToLocalizedString(LocalizationKey.Messages);
            // The unread count is appended only when positive, for example "Messages (2)" when two
            // are unread.
            GuiMenuCommon.Draw.DrawTopRightButton(Consts.MainWindowLeft, 140, mineUser.UnreadMessagesCount > 0 ? string.Format("{0} ({1})", messages, mineUser.UnreadMessagesCount) : messages,
                OnGameCenterMessagesTabClick, isMarked: gameCenterTab == GameCenterTab.Messages);
            switch (gameCenterTab)
            {
                case GameCenterTab.Friends:
                    OnGuiFriends();
                    break;
                case GameCenterTab.Requests:
                    OnGuiFriendRequests();
                    break;
                case GameCenterTab.Messages:
                    OnGuiMessages();
                    break;
            }
        }
    }

    private void OnGuiGameCenterName()
    {
        GuiMenuCommon.Draw.DrawMainWindowSmall(LocalizationManager.ToLocalizedString(LocalizationKey.Friends));
        // Pressing Done on the keyboard confirms the same way the OK button does.
        if (DrawSmallWindowInput(100, LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourName), ref gameCenterName, GameCenterNameMaxLength, GameCenterNameControl, OnGameCenterNameInputClick))
        {
            OnGameCenterNameOkClick(null);
        }

        // OK is enabled only for a name with non-blank text. OnGameCenterNameOkClick checks the
        // trimmed length again because the Done path reaches it without this check.
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindowSmall(OnGameCenterNameOkClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Ok), gameCenterName.Trim().Length > 0);
    }

    private void OnGuiFriends()
    {
        // A null list from the manager is drawn as empty.
        List<User> friends = LorroBexCenterManager.Frends ?? new List<User>();
        int row = 0;
        // The row counter is shared with the found-players loop below. For example, with 2 friends
        // and 4 found players, rows 0 and 1 are friends and row 2 is the first found player.
        for (int i = 0; i < friends.Count && row < GameCenterRowsShown; i++, row++)
        {
            DrawGameCenterRow(row, friends[i].Name, LocalizationKey.Message, OnMessageToFriendClick, new object[] { friends[i] },
                MainMenuTextures[friends[i].IsOnline ? GuiMenuTexture.TextureGameCenterOnline : GuiMenuTexture.TextureGameCenterOffline]);
            DrawGameCenterRowLeftButton(row, LocalizationKey.RemoveFromFriends, OnRemoveFriendClick, new object[] { friends[i].Id });
        }

        for (int i = 0; i < foundPlayers.Count && row < GameCenterRowsShown; i++, row++)
        {
            // A found player who is already a friend, or to whom a request was sent, is listed
            // with no ADD button.
            bool canAdd = !LorroBexCenterManager.IsFrendOfMine(foundPlayers[i].Id) && !LorroBexCenterManager.IsFrendRequestSent(foundPlayers[i].Id);
            DrawGameCenterRow(row, foundPlayers[i].Name, canAdd ? LocalizationKey.Add : (LocalizationKey?)null, GuiMenuCommon.Click.OnAddToFriendsClick, new object[] { foundPlayers[i].Id });
        }

        // The search runs only when the keyboard reports Done and the trimmed text is not blank.
        if (IphoneKeyboardHelper.DrawIphoneKeyboard(ref playerToFind, LocalizationManager.ToLocalizedString(LocalizationKey.NameOfPlayerToSearch), GameCenterNameMaxLength, false, FindPlayerControl)
            && playerToFind.Trim().Length > 0)
        {
            // The result list arrives in a callback and replaces foundPlayers when it does.
            LorroBexCenterManager.SearchUsers(playerToFind.Trim(), users => foundPlayers = users);
        }

        // FIND only opens the search keyboard. The search itself starts from the keyboard's Done
        // above.
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnFindPlayerClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.FindAPlayer));
    }

    private void OnGuiFriendRequests()
    {
        List<User> requests = LorroBexCenterManager.FrendsRequests ?? new List<User>();
        // At most three requests are shown, each with ADD on the right and REJECT beside it.
        for (int i = 0; i < requests.Count && i < GameCenterRowsShown; i++)
        {
            DrawGameCenterRow(i, requests[i].Name, LocalizationKey.Add, OnAcceptFriendClick, new object[] { requests[i].Id });
            DrawGameCenterRowLeftButton(i, LocalizationKey.Reject, OnRejectFriendClick, new object[] { requests[i].Id });
        }
    }

    private void OnGuiMessages()
    {
        // Shows the last three messages. With 5 messages, first is 2, and messages 2, 3 and 4 fill
        // rows 0, 1 and 2.
        int first = Mathf.Max(0, messagesRead.Count - GameCenterRowsShown);
        for (int i = first; i < messagesRead.Count; i++)
        {
            User sender = LorroBexCenterManager.GetFrend(messagesRead[i].SentUserId);
            // The sender is named from the friends list; a sender who is not found there is shown
            // by numeric id.
            DrawGameCenterRow(i - first, string.Format("{0}: {1}", sender != null ? sender.Name : messagesRead[i].SentUserId.ToString(), messagesRead[i].Text), null, null, null);
        }

        if (messageRecipient != null)
        {
            GuiMenuCommon.Draw.DrawStatisticsParameter(150, 500, null, string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.MessageFor), messageRecipient.Name),
                Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
            messageToSend = GuiMenuCommon.Draw.DrawMessageInputBox(null, null, null, messageToSend, Consts.MainWindowSmallLeft, 0, 20, 360);
            GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnSendMessageClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Send), messageToSend.Trim().Length > 0);
        }
    }

    /// <summary>
    /// A row of a tab: its text, the mark after it when one is given (a friend's online or offline
    /// state) and, when a button is given, that button on the row's right.
    /// </summary>
    private static void DrawGameCenterRow(int row, string text, LocalizationKey? button, Delegates.DelegateWithManyParameters onClick, object[] parameters, Texture mark = null)
    {
        // Same row pitch as the left button, so both buttons line up on a row.
        int top = GameCenterRowsTop + row * GameCenterRowHeight;
        GuiMenuCommon.Draw.DrawStatisticsParameter(150, top, null, text, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, iconAfterLabel: mark);
        if (button.HasValue)
        {
            GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(onClick, parameters, LocalizationManager.ToLocalizedString(button.Value), Consts.MainWindowLeft, top,
                Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, Consts.MainWindowRightButtonLeftOffset, 0, TextAnchor.UpperCenter);
        }
    }

    private static void DrawGameCenterRowLeftButton(int row, LocalizationKey button, Delegates.DelegateWithManyParameters onClick, object[] parameters)
    {
        GuiMenuCommon.Draw.DrawRightLeftButtonOnAnyWindow(onClick, parameters, LocalizationManager.ToLocalizedString(button), Consts.MainWindowLeft, GameCenterRowsTop + row * GameCenterRowHeight,
            Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, Consts.MainWindowRightLeftButtonLeftOffset, 0, TextAnchor.UpperCenter);
    }

    private static void OnGameCenterNameInputClick(object[] parameters)
    {
        IphoneKeyboardHelper.ShowKeyboard(GameCenterNameControl);
    }

    /// <summary>
    /// Keeps the name in the profile and has the next ping of the backend start the game center
    /// with it (NetworkManager starts it once a run, on a ping's reply).
    /// </summary>
    private static void OnGameCenterNameOkClick(object[] parameters)
    {
        // The method is static, so it reaches the name field through Instance.
        string name = Instance.gameCenterName.Trim();
        if (name.Length > 0)
        {
            IphoneKeyboardHelper.HideKeyboard();
            Profile.ProfileData.GameCenterName = name;
            // GuiMenuMain.CanUseGameCenter reads this flag, so the game center counts as not ready
            // until the flag is set again.
            LorroBexCenterManager.isGameCenterWasInitialized = false;
            NetworkManager.CheckInternetAvailability(0);
        }
    }

    private static void OnGameCenterTabClick(object[] parameters)
    {
        Instance.gameCenterTab = GameCenterTab.Friends;
        LorroBexCenterManager.LoadFrends();
    }

    private static void OnGameCenterRequestsTabClick(object[] parameters)
    {
        // Hides the keyboard that the friends tab's search may have left open.
        Instance.gameCenterTab = GameCenterTab.Requests;
        IphoneKeyboardHelper.HideKeyboard();
        LorroBexCenterManager.LoadFrends();
    }

    private static void OnGameCenterMessagesTabClick(object[] parameters)
    {
        Instance.gameCenterTab = GameCenterTab.Messages;
        IphoneKeyboardHelper.HideKeyboard();
        LorroBexCenterManager.LoadPrivateMessages();
    }

    private static void OnFindPlayerClick(object[] parameters)
    {
        IphoneKeyboardHelper.ShowKeyboard(FindPlayerControl);
    }

    private static void OnMessageToFriendClick(object[] parameters)
    {
        Instance.messageRecipient = (User)parameters[0];
        // Reuses the messages tab's click, so the keyboard hides and the messages reload with the
        // recipient already chosen.
        OnGameCenterMessagesTabClick(null);
    }

    private static void OnRemoveFriendClick(object[] parameters)
    {
        // The parameter is the friend's Id, boxed as an int when the row was drawn.
        LorroBexCenterManager.RemoveFrend((int)parameters[0]);
    }

    private static void OnAcceptFriendClick(object[] parameters)
    {
        LorroBexCenterManager.AcceptFrend((int)parameters[0]);
    }

    private static void OnRejectFriendClick(object[] parameters)
    {
        LorroBexCenterManager.RejectFrend((int)parameters[0]);
    }

    private static void OnSendMessageClick(object[] parameters)
    {
        GuiMenuManager menu = Instance;
        // The message goes from the own user to the chosen friend, with an empty title and the
        // trimmed text.
        LorroBexCenterManager.SendMessage(new Message { SentUserId = LorroBexCenterManager.MineUser.Id, ToUserId = menu.messageRecipient.Id, Title = string.Empty, Text = menu.messageToSend.Trim() });
        // The box is cleared right after SendMessage is called, whatever the send's outcome.
        menu.messageToSend = string.Empty;
    }
}
