/*
 * Each test starts inside a quick-game round. The constructor uses a pilot, boots, clicks the
 * Multiplayer icon and then Play, runs 60 frames and asserts the connection. Esc opens the options
 * over the round, and from there the tests reach the main menu or the chat by typing with
 * Engine.Type and clicking labelled buttons. The chat tests end with PlayerFactory.GoToMenu to
 * leave the round.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Network;
using Assets.Scripts.World.Players.PilotData;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The in-game dialogs of a quick game, reached from the main menu's icons as a player does: Esc's
    /// options over the round, its chat, the round's results.
    /// </summary>
    public class MultiplayerPauseTests : GameTest
    {
        private readonly PilotData pilot;

        public MultiplayerPauseTests()
        {
            pilot = UsePilot(new PilotData("Ace"));
            StartFromBoot();
            ClickLabelledButton(Text(LocalizationKey.Multiplayer).ToUpper());
            ClickLabelledButton(Text(LocalizationKey.Play));
            Engine.Frames(60);
            Assert.True(PlayerFactory.IsConnected);
        }

        [Fact]
        public void EscShowsTheOptionsOverTheRoundAndMainMenuLeavesTheRoom()
        {
            Engine.PressKey("Escape");
            Engine.Frame();
            // Esc brings up the options, including the Chat button, while the round keeps running
            // unpaused.
            Assert.False(GameContent.Instance.IsPaused);
            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.Chat).ToUpper());

            ClickLabelledButton(Text(LocalizationKey.MainMenu).ToUpper());

            Assert.Equal(Host.Scenes.Menu, Engine.LoadedScene);
            Assert.Equal(GameDialog.MainMenu, DialogsHelper.CurrentDialog);
            // Going to the main menu also leaves the room, so PhotonNetwork.room is null.
            Assert.Null(PhotonNetwork.room);
        }

        [Fact]
        public void AChatLineTypedAndSentAndAnotherPlayersLineShowWithTheirSendersNames()
        {
            Engine.PressKey("Escape");
            Engine.Frame();
            ClickLabelledButton(Text(LocalizationKey.Chat).ToUpper());
            Engine.Type("hello");
            // A frame after typing lets the chat box take the text before Send is clicked.
            Engine.Frame();
            ClickLabelledButton(Text(LocalizationKey.Send));
            // Another player's options come before his lines, as his game sends them on joining.
            PhotonRpcFunctions.StoreHelicopterOptions(new HelicopterInitialParameters { UserId = 2, UserName = "Red" });
            PhotonRpcFunctions.AddChatMessage(2, "gg");

            // Chat.Messages pairs each sender name with its text in arrival order. The other
            // player's name comes from the options stored for user id 2.
            Assert.Equal(new[] { new KeyValuePair<string, string>("Ace", "hello"), new KeyValuePair<string, string>("Red", "gg") }, Chat.Messages.ToArray());
            // GuiManager lists each line as the sender name, a colon and the text.
            Assert.Contains("Ace: hello", GuiManager.Instance.Messages);
            Assert.Contains("Red: gg", GuiManager.Instance.Messages);
            Assert.Contains(Engine.Screen, e => e.Kind == "Label" && e.Text == "hello");
            PlayerFactory.GoToMenu();
        }

        [Fact]
        public void ABlockedPilotsSendShowsTheBanAndSendsNothing()
        {
            // IsChatBlocked is a static property, so it is set by reflection with null as the
            // target.
            typeof(NetworkManager).GetProperty("IsChatBlocked").SetValue(null, true);
            Engine.PressKey("Escape");
            Engine.Frame();
            ClickLabelledButton(Text(LocalizationKey.Chat).ToUpper());
            Engine.Type("hello");
            Engine.Frame();
            ClickLabelledButton(Text(LocalizationKey.Send));

            // A blocked send adds no line to the chat and shows the ban text instead.
            Assert.Empty(Chat.Messages);
            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.ChatBannedMessage));
            PlayerFactory.GoToMenu();
        }
    }
}
