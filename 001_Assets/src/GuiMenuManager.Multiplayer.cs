/*
 * Each GUI pass draws BACK and then one of two layouts, picked by isNewServerShown: the server
 * list or the NEW SERVER form. The form's choices live in instance fields. The static click
 * handlers reach them through Instance, and the drawing code reads them on the next pass. Creating
 * a server copies the choices into Options, closes the form, and only then calls CreateNewServer.
 * The on-screen keyboard is shown when the form or its name field is clicked, and hidden when the
 * screen wakes, on BACK and on create.
 */
using System.Collections.Generic;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Utils.Network;
using UnityEngine;

/// <summary>
/// The menu driver's part for the multiplayer screen: the quick game (a random room, or a new one
/// when none fits), the players' own servers with JOIN, and NEW SERVER, where the server's name,
/// map, round time and players are chosen (each choice goes round on a click) before
/// GuiMenuCommon.CreateNewServer creates it with its stake. BACK leaves NEW SERVER for the list.
/// </summary>
public partial class GuiMenuManager
{
    /// <summary>
    /// Ties the name field to the keyboard that ShowKeyboard opens for it, so both places must use
    /// this same string.
    /// </summary>
    private const string ServerNameControl = "ServerName";

    private const int ServerNameMaxLength = 20;

    /// <summary>
    /// Rows start at 160 and step by this height, so the four rows sit at 160, 260, 360 and 460.
    /// </summary>
    private const int ServerRowHeight = 100;

    /// <summary>
    /// Only the first four entries of UserServers are drawn; any after them get no row or JOIN
    /// button here.
    /// </summary>
    private const int ServerRowsShown = 4;

    /// <summary>
    /// The stake GuiMenuCommon.CreateNewServer gives every personal server.
    /// </summary>
    private const int PersonalServerStake = 10000;

    /// <summary>
    /// Indexed with newServerMapIndex, which wraps at LevelHelper.Maps.Length, so there must be one
    /// texture per map, in the maps' order.
    /// </summary>
    private static readonly string[] ServerMapTextures =
        {
            GuiMenuTexture.TextureMapIconGreatIndustry, GuiMenuTexture.TextureMapIconMexicanGulf, GuiMenuTexture.TextureMapIconAirField,
            GuiMenuTexture.TextureMapIconHooverDam, GuiMenuTexture.TextureMapIconHongKong, GuiMenuTexture.TextureMapIconLaunchPad,
            GuiMenuTexture.TextureMapIconLaunchPadNight, GuiMenuTexture.TextureMapIconIceCanyon, GuiMenuTexture.TextureMapIconGrandCanyon,
            GuiMenuTexture.TextureMapIconIslands
        };

    /// <summary>
    /// The round times a personal server offers, in seconds.
    /// </summary>
    private static readonly int[] ServerGameTimes = { 300, 600, 900 };

    /// <summary>
    /// True only between a NEW SERVER click and BACK or create; waking the screen resets it so the
    /// list shows first.
    /// </summary>
    private bool isNewServerShown;

    /// <summary>
    /// Not cleared on wake or after create, so the last name typed is offered again.
    /// </summary>
    private string newServerName = string.Empty;

    /// <summary>
    /// Like the time index, it is not reset on wake, so the previous choice stays selected.
    /// </summary>
    private int newServerMapIndex;

    private int newServerGameTimeIndex;

    partial void AwakeMultiplayer()
    {
        isNewServerShown = false;
        IphoneKeyboardHelper.HideKeyboard();
    }

    partial void OnGuiMultiplayer()
    {
        GuiMenuCommon.Draw.DrawMainTopButton(LocalizationManager.ToLocalizedString(LocalizationKey.Back), OnMultiplayerBackClick, null);
        if (isNewServerShown)
        {
            OnGuiNewServer();
        }
        else
        {
            OnGuiServers();
        }
    }

    private void OnGuiServers()
    {
        GuiMenuCommon.Draw.DrawMainWindow(LocalizationManager.ToLocalizedString(LocalizationKey.OnlineMultiplayer));
        List<ServerInformation> servers = PhotonNetworkManager.UserServers;
        if (servers.Count == 0)
        {
            // The loop below then draws nothing, but Play and New Server are still offered.
            GuiMenuCommon.Draw.DrawStatisticsParameter(150, 160, null, LocalizationManager.ToLocalizedString(LocalizationKey.NoServersAvailable), Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
        }

        for (int i = 0; i < servers.Count && i < ServerRowsShown; i++)
        {
            ServerInformation server = servers[i];
            int top = 160 + i * ServerRowHeight;
            // The third value is MaxConnections + 1, so a server with 7 shows 8.
            string details = string.Format("{0}, {1}, {2}", server.Map, MoneyHelper.GetFormattedTimeHourMinutesString(server.GameTime, false, true, false), server.MaxConnections + 1);
            GuiMenuCommon.Draw.DrawStatisticsParameter(150, top, server.Name, details, Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom);
            // The JOIN button carries its ServerInformation, which OnJoinServerClick casts back.
            GuiMenuCommon.Draw.DrawRightButtonOnAnyWindow(OnJoinServerClick, new object[] { server }, LocalizationManager.ToLocalizedString(LocalizationKey.Join), Consts.MainWindowLeft, top,
                Consts.MainWindowLeftNotScaleFrom, Consts.MainWindowTopNotScaleFrom, Consts.MainWindowRightButtonLeftOffset, 0, TextAnchor.UpperCenter);
        }

        GuiMenuCommon.Draw.DrawLeftButtonOnMainWindow(OnQuickGameClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.Play));
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindow(OnNewServerClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.NewServer));
    }

    private void OnGuiNewServer()
    {
        GuiMenuCommon.Draw.DrawMainWindowSmall(LocalizationManager.ToLocalizedString(LocalizationKey.NewServer));

        // The field is passed by ref, so each pass writes the typed text back into newServerName.
        DrawSmallWindowInput(50, LocalizationManager.ToLocalizedString(LocalizationKey.ServerName), ref newServerName, ServerNameMaxLength, ServerNameControl, OnServerNameClick);

        GuiMenuCommon.Draw.DrawMapAtWindowSmall(MainMenuTextures[ServerMapTextures[newServerMapIndex]], 1f, false);
        DrawNewServerChoice(0, LocalizationKey.Map, LevelHelper.Maps[newServerMapIndex].ToString(), OnServerMapClick);
        DrawNewServerChoice(1, LocalizationKey.Time, MoneyHelper.GetFormattedTimeHourMinutesString(ServerGameTimes[newServerGameTimeIndex], false, true, false), OnServerGameTimeClick);
        DrawNewServerChoice(2, LocalizationKey.MaxPlayersWithoutServer, Options.MaxPlayersWithoutServerCurrent.ToString(), OnServerPlayersClick);
        GuiMenuCommon.Draw.DrawStatisticsParameter(Consts.MainWindowSmallLeft + 20, 480, LocalizationManager.ToLocalizedString(LocalizationKey.Stake), MoneyHelper.GetFormattedMoneyString(PersonalServerStake),
            Consts.MainWindowSmallLeftNotScaleFrom, Consts.MainWindowSmallTopNotScaleFrom);

        // CREATE is enabled only when the name has something other than whitespace, the same trim
        // used when it is saved.
        GuiMenuCommon.Draw.DrawRightButtonOnMainWindowSmall(OnCreateServerClick, null, LocalizationManager.ToLocalizedString(LocalizationKey.CreateServer), newServerName.Trim().Length > 0);
    }

    /// <summary>
    /// One choice of NEW SERVER, under the map: its name and value; a click takes the next value.
    /// </summary>
    private static void DrawNewServerChoice(int index, LocalizationKey label, string value, Delegates.DelegateWithManyParameters onClick)
    {
        // The three choices sit side by side at x 20, 260 and 500 on the row at 340.
        GuiMenuCommon.Draw.DrawAxisInput(20 + index * 240, 340, LocalizationManager.ToLocalizedString(label), value, false, onClick, null, false);
    }

    private static void OnMultiplayerBackClick(object[] parameters)
    {
        GuiMenuManager menu = Instance;
        IphoneKeyboardHelper.HideKeyboard();
        // A first BACK only closes the form and returns to the list; a second one leaves the
        // screen.
        if (menu.isNewServerShown)
        {
            menu.isNewServerShown = false;
        }
        else
        {
            GuiMenuCommon.Click.OnBackClick(parameters);
        }
    }

    private static void OnQuickGameClick(object[] parameters)
    {
        // A general server with no ServerInformation, unlike JOIN, which passes the chosen server.
        NetworkManager.JoinGame(ServerType.General, null);
    }

    private static void OnJoinServerClick(object[] parameters)
    {
        NetworkManager.JoinGame(ServerType.Personal, (ServerInformation)parameters[0]);
    }

    private static void OnNewServerClick(object[] parameters)
    {
        Instance.isNewServerShown = true;
        IphoneKeyboardHelper.ShowKeyboard(ServerNameControl);
    }

    private static void OnServerNameClick(object[] parameters)
    {
        IphoneKeyboardHelper.ShowKeyboard(ServerNameControl);
    }

    private static void OnServerMapClick(object[] parameters)
    {
        // Steps forward and wraps: with ten maps, index 9 goes back to 0.
        Instance.newServerMapIndex = (Instance.newServerMapIndex + 1) % LevelHelper.Maps.Length;
    }

    private static void OnServerGameTimeClick(object[] parameters)
    {
        // Cycles 300, 600, 900 seconds, then back to 300.
        Instance.newServerGameTimeIndex = (Instance.newServerGameTimeIndex + 1) % ServerGameTimes.Length;
    }

    /// <summary>
    /// One to seven players besides the server's owner: a room holds PhotonNetworkManager.MaxRoomPlayers.
    /// </summary>
    private static void OnServerPlayersClick(object[] parameters)
    {
        // If MaxRoomPlayers is 8, 3 becomes 3 % 7 + 1 = 4 and 7 becomes 1. A stored 0 becomes 1,
        // so the value is brought back into range on the first click.
        Options.MaxPlayersWithoutServerCurrent = Options.MaxPlayersWithoutServerCurrent % (PhotonNetworkManager.MaxRoomPlayers - 1) + 1;
    }

    private static void OnCreateServerClick(object[] parameters)
    {
        GuiMenuManager menu = Instance;
        IphoneKeyboardHelper.HideKeyboard();
        // Options are filled before CreateNewServer runs, so it sees this form's name, map and
        // time along with the player count already kept in Options.
        Options.NewServerName = menu.newServerName.Trim();
        Options.SelectedLevel = LevelHelper.Maps[menu.newServerMapIndex];
        Options.GameTime = ServerGameTimes[menu.newServerGameTimeIndex];
        // Closed first, so the menu shows the server list if it comes back to this screen.
        menu.isNewServerShown = false;
        GuiMenuCommon.CreateNewServer();
    }
}
