/*
 * Each test starts on the multiplayer dialog and drives it with labelled buttons, typed text and
 * frames. It then checks the loaded scene, the server type and the room's custom properties.
 * Dispose goes back to the menu and runs ten frames before the base cleanup.
 */
using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Network;
using Assets.Scripts.World.Players.PilotData;
using UnityEngine;
using Xunit;
using Hashtable = ExitGames.Client.Photon.Hashtable;

namespace Tests
{
    /// <summary>The multiplayer screen, reached from the main menu's icon as a player does, played with the mouse and keys.</summary>
    public class MultiplayerTests : GameTest
    {
        public MultiplayerTests()
        {
            UsePilot(new PilotData("Ace"));
            StartFromBoot();
            ClickLabelledButton(Text(LocalizationKey.Multiplayer).ToUpper());
            Assert.Equal(GameDialog.Multiplayer, DialogsHelper.CurrentDialog);
        }

        public override void Dispose()
        {
            // Back on the menu, where what the screen left to do is done.
            PlayerFactory.GoToMenu();
            Engine.Frames(10);
            base.Dispose();
        }

        [Fact]
        public void ANewServerWithATypedNameMapAndTimeIsCreatedAndItsMapLoads()
        {
            ClickLabelledButton(Text(LocalizationKey.NewServer));
            // The name is typed, Return ends the entry, and two frames let the screen take it.
            Engine.Type("Sky Arena");
            Engine.PressKey("Return");
            Engine.Frames(2);
            ClickLabelledButton("GreatIndustry");
            // The time button's label is built with the same formatter, from 300.
            ClickLabelledButton(MoneyHelper.GetFormattedTimeHourMinutesString(300, false, true, false));
            Assert.Contains(Engine.Screen, e => e.Text == "[GUI/Textures/Menu3/MenuMapIconMexicanGulf]");
            ClickLabelledButton(Text(LocalizationKey.CreateServer));

            Engine.Frames(30);
            Assert.Equal(Level.MexicanGulf.ToString(), Engine.LoadedScene);
            Assert.Equal(ServerType.Personal, PhotonNetworkManager.ConnectedToServerType);
            Hashtable room = PhotonNetwork.room.customProperties;
            // The room stores the typed name under "n". The test expects 600 under "gtm" and 10000
            // under "rs".
            Assert.Equal("Sky Arena", room["n"]);
            Assert.Equal(600, room["gtm"]);
            Assert.Equal(10000, room["rs"]);
        }

        [Fact]
        public void QuickGameCreatesARoomWhenNoneFitsAndItsMapLoads()
        {
            ClickLabelledButton(Text(LocalizationKey.Play));
            // Sixty frames let the quick game look for a room, find none that fits and create one.
            Engine.Frames(60);

            Assert.Equal(ServerType.General, PhotonNetworkManager.ConnectedToServerType);
            Assert.True(PhotonNetwork.isMasterClient);
            // This client created the room, so it is master, and the scene loaded is the level
            // stored under "m".
            Assert.Equal(((Level)PhotonNetwork.room.customProperties["m"]).ToString(), Engine.LoadedScene);
        }

        [Fact]
        public void AnotherPlayersServerIsListedAndJoined()
        {
            // Adds another client's room with eight places, a personal server type, a name under
            // "n" and HongKong under "m".
            PhotonNetwork.AddRoomOfAnotherClient("room9", 8, new Hashtable
            {
                { "tp", (int)ServerType.Personal }, { "cjg", true }, { "n", "Bolt's" }, { "m", (int)Level.HongKong }, { "gtm", 300 }, { "rs", 10000 }
            });
            // Two frames let the server list show the new room's name.
            Engine.Frames(2);

            Assert.Contains(Engine.Screen, e => e.Text == "Bolt's");
            ClickLabelledButton(Text(LocalizationKey.Join));
            Engine.Frames(30);

            Assert.Equal("room9", PhotonNetwork.room.name);
            // Joining someone else's room leaves this client as non-master, on that room's map.
            Assert.False(PhotonNetwork.isMasterClient);
            Assert.Equal(Level.HongKong.ToString(), Engine.LoadedScene);
        }
    }
}
