using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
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
            pilot = new PilotData("Ace");
            Profile.Pilots.Insert(0, pilot);
            Profile.Pilot = pilot;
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
            Assert.False(GameContent.Instance.IsPaused);
            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.Chat).ToUpper());

            ClickLabelledButton(Text(LocalizationKey.MainMenu).ToUpper());

            Assert.Equal(Host.Scenes.Menu, Engine.LoadedScene);
            Assert.Equal(GameDialog.MainMenu, DialogsHelper.CurrentDialog);
            Assert.Null(PhotonNetwork.room);
        }

        [Fact]
        public void AChatLineTypedAndSentShowsWithThePilotsName()
        {
            Engine.PressKey("Escape");
            Engine.Frame();
            ClickLabelledButton(Text(LocalizationKey.Chat).ToUpper());
            Engine.Type("hello");
            Engine.Frame();
            ClickLabelledButton(Text(LocalizationKey.Send));

            Assert.Equal(new[] { new KeyValuePair<string, string>("Ace", "hello") }, Chat.Messages.ToArray());
            Assert.Contains("Ace: hello", GuiManager.Instance.Messages);
            Assert.Contains(Engine.Screen, e => e.Kind == "Label" && e.Text == "hello");
            PlayerFactory.GoToMenu();
        }

        [Fact]
        public void ABlockedPilotsSendShowsTheBanAndSendsNothing()
        {
            typeof(NetworkManager).GetProperty("IsChatBlocked").SetValue(null, true);
            Engine.PressKey("Escape");
            Engine.Frame();
            ClickLabelledButton(Text(LocalizationKey.Chat).ToUpper());
            Engine.Type("hello");
            Engine.Frame();
            ClickLabelledButton(Text(LocalizationKey.Send));

            Assert.Empty(Chat.Messages);
            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.ChatBannedMessage));
            PlayerFactory.GoToMenu();
        }

        [Fact]
        public void ARoundEndedOnItsTimerShowsWhatThePilotWasPaidWithTheBoostOfferAndMainMenuLeaves()
        {
            int money = pilot.Money;
            for (int i = 0; i < 6000 && GameContent.Instance.RoundResults == null; i++)
            {
                Engine.Frame();
            }
            Engine.Frame();

            var mine = GameContent.Instance.RoundResults[PlayerFactory.UserId];
            Assert.True(mine.Money > 0);
            Assert.Equal(money + mine.Money, pilot.Money);
            Assert.Contains(Engine.Screen, e => e.Text == MoneyHelper.GetFormattedMoneyString(mine.Money));
            Assert.Contains(Engine.Screen, e => e.Text == "1 / 1");

            // The offer under the silver line buys that boost for a day and adds what it would
            // have given this round.
            pilot.Gold = 100;
            GuiEntry offer = Engine.Screen.First(e => e.Text.EndsWith(Text(LocalizationKey.Silver)) && e.Text.StartsWith(Text(LocalizationKey.Get)));
            int saved = int.Parse(offer.Text.Split(' ')[1].TrimStart('+'));
            ClickLabelledButton(offer.Text);
            ClickLabelledButton(Text(LocalizationKey.Ok));
            Assert.True(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver));
            Assert.Equal(money + mine.Money + saved, pilot.Money);

            ClickLabelledButton(Text(LocalizationKey.MainMenu).ToUpper());
            Assert.Equal(Host.Scenes.Menu, Engine.LoadedScene);
        }

        private static string Text(LocalizationKey key)
        {
            return LocalizationManager.ToLocalizedString(key);
        }
    }
}
