/*
 * Drives the tournament screens the way a player would, by clicking on the texts and sprites the
 * engine reports on screen, against a services host reached over HTTP. Each test seeds the host's
 * tournaments, players and games, then starts from the boot scene and waits until the game is
 * online. The helpers wait with Pump, find an element by its text, and click its centre. Player 7
 * named "Ace" is the pilot on every side, so registrations and results on the host can be matched
 * to the client's gold and its LastTournament fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using Services;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tournaments from the host's start, by clicks on what the screen shows (the main menu's
    /// tournament button, then the NGUI screens), over real HTTP to the services stand-in.
    /// </summary>
    public class TournamentTests : ServicesTest
    {
        private readonly PilotData pilot = new PilotData("Ace");

        public TournamentTests()
        {
            // Both GUI types keep static state (Instance, CurrentTournament, AkcijaMessage), so
            // each test begins them anew.
            StartOver(typeof(GuiTournamentUpdater));
            StartOver(typeof(GuiMenuTournamentNotification));
            UsePilot(pilot);
            Profile.SynchronizeWithPlayerPrefs();
            // The services see this user id, and registrations are checked against player 7.
            Profile.UserId = 7;
        }

        [Fact]
        public void TheTournamentButtonListsBothOpenTournamentsAndOpensTheSecond()
        {
            // The Price helper passes 50 and 20 as each tournament's price field.
            services.Tournaments.AddTournament("Spring Cup", "Four rounds", DateTime.UtcNow.AddHours(2), Price(50));
            services.Tournaments.AddTournament("Summer Cup", "Eight rounds", DateTime.UtcNow.AddHours(3), Price(20));
            StartGame();
            OpenTournaments();
            // Waits until the list is drawn, because the tournaments arrive over HTTP after the
            // click.
            Pump(() => Shows("Spring Cup"));
            Assert.True(Shows(string.Format(Text(LocalizationKey.StatusAvailableTournaments), 2)));
            Assert.True(Shows("[GUI/Textures/Menu3/MenuTournamentStatusIconNew]"));

            // Selecting a tournament replaces the list with its details, so the other name is no
            // longer shown.
            ClickOn("Summer Cup");
            Assert.Equal("Summer Cup", GuiTournamentUpdater.Instance.SelectedTournament.Name);
            Assert.True(Shows("Eight rounds"));
            Assert.False(Shows("Spring Cup"));
        }

        [Fact]
        public void RegisteringTakesTheStakeAndUnregisteringGivesItBack()
        {
            int id = services.Tournaments.AddTournament("Spring Cup", "Four rounds", DateTime.UtcNow.AddHours(2), Price(50));
            pilot.Gold = 80;
            StartGame();
            OpenTournaments();
            ClickOn("Spring Cup");
            Pump(() => Shows(Text(LocalizationKey.StatusActionRegister)));

            ClickOn(Text(LocalizationKey.StatusActionRegister));
            Assert.True(Shows(Text(LocalizationKey.MessageRegistrationConfirm)));
            ClickOn(Text(LocalizationKey.Yes));
            Pump(() => Shows(Text(LocalizationKey.StatusActionUnregister)));
            Assert.True(services.Tournaments.IsRegistered(id, 7, "Ace"));
            // The fee is taken on the client: 80 - 50 = 30, and 50 is remembered as
            // LastTournamentCost so it can be given back.
            Assert.Equal(30, pilot.Gold);
            Assert.Equal(50, pilot.LastTournamentCost);
            Assert.True(Shows(MoneyHelper.GetFormattedMoneyString(30)));

            // A new start keeps the fee taken.
            Restart();
            // The restart needs the updater begun anew again before the game starts a second time.
            StartOver(typeof(GuiTournamentUpdater));
            Assert.Equal(30, Profile.Pilot.Gold);
            StartGame();
            OpenTournaments();
            Pump(() => Shows(Text(LocalizationKey.StatusActionGoToTournament)));
            ClickOn(Text(LocalizationKey.StatusActionGoToTournament));
            ClickOn(Text(LocalizationKey.StatusActionUnregister));
            ClickOn(Text(LocalizationKey.Yes));
            // Waits until both the host and the client have dropped the registration before the
            // gold is checked.
            Pump(() => !services.Tournaments.IsRegistered(id, 7, "Ace") && GuiTournamentUpdater.CurrentTournament == null);
            // Unregistering refunds the remembered cost, 30 + 50 = 80, and clears that cost to 0.
            Assert.Equal(80, pilot.Gold);
            Assert.Equal(0, pilot.LastTournamentCost);
        }

        [Fact]
        public void TheTreeOfTheTournamentOpensAGamesResults()
        {
            int id = services.Tournaments.AddTournament("Spring Cup", "Four rounds", DateTime.UtcNow.AddMinutes(-30), Price(50));
            foreach (string name in new[] { "Ace", "Bee", "Cat", "Dan", "Fox", "Gus" })
            {
                // Other players get their name's first character as an id through char-to-int
                // conversion, so "Bee" gets 66.
                services.Tournaments.AddPlayer(id, name == "Ace" ? 7 : name[0], name);
            }
            services.Tournaments.SetStatus(id, Tournaments.Active);
            // A finished round-2 game with four players, with their results set below. The
            // announced round-1 game after it brings in Fox and Gus, who must appear in the tree.
            int quarter = services.Tournaments.AddGame(id, 2, Tournaments.GameFinished, DateTime.UtcNow.AddMinutes(-20), 300, "Dan", "Cat", "Bee", "Ace");
            services.Tournaments.SetResult(quarter, "Ace", 1, 5, 1, 1.5);
            services.Tournaments.SetResult(quarter, "Bee", 2, 4, 2, 0.5);
            services.Tournaments.SetResult(quarter, "Cat", 3, 2, 3, -0.5);
            services.Tournaments.SetResult(quarter, "Dan", 4, 0, 5, -1.5);
            services.Tournaments.AddGame(id, 1, Tournaments.GameAnnounced, DateTime.UtcNow.AddMinutes(10), 300, "Ace", "Bee", "Fox", "Gus");
            StartGame();
            // The tree needs the current tournament's games, so this waits until they are loaded
            // before opening the menu.
            Pump(() => GuiTournamentUpdater.CurrentTournament != null && GuiTournamentUpdater.CurrentTournament.Games != null);
            OpenTournaments();
            ClickOn("Spring Cup");

            ClickOn(Text(LocalizationKey.TournamentTree));
            Assert.True(Shows(Text(LocalizationKey.RoundFinal4)));
            Assert.True(Shows("Fox"));
            // Clicks the tile sprite lying under Dan's name, which opens the finished game that
            // Dan played.
            Click(Engine.Screen.First(e => e.Kind == "Sprite" && e.Text == "tile" && e.Rect.Contains(Center("Dan"))).Rect);

            Assert.False(Shows(Text(LocalizationKey.RoundFinal4)));
            float first = Engine.Screen.Single(e => e.Text == "1.").Rect.y;
            // The row sharing the y of "1." reads, in screen order, the place, the name, then the
            // first two values given to Ace's SetResult.
            Assert.Equal(new[] { "1.", "Ace", "5", "1" }, Engine.Screen.Where(e => e.Kind == "Label" && e.Rect.y == first).Select(e => e.Text));
            Assert.True(Shows("4."));
        }

        [Fact]
        public void TheMenuOpensOnTheTournamentWhenThePlayerChoseToPlayHisGameFromAMatch()
        {
            int id = services.Tournaments.AddTournament("Spring Cup", "Four rounds", DateTime.UtcNow.AddHours(2), Price(50));
            services.Tournaments.AddPlayer(id, 7, "Ace");
            StartGame();
            Pump(() => GuiTournamentUpdater.CurrentTournament != null);
            // Being registered sets CurrentTournament, but the menu does not open the tournament
            // on its own.
            Assert.False(Shows("Spring Cup"));

            CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake = true;
            PlayerFactory.GoToMenu();
            Pump(() => Shows("Four rounds"));
            // The flag is consumed once the menu has opened on the tournament.
            Assert.False(CommonGameObject.Instance.NeedToShowTournamentMenuOnAwake);
        }

        [Fact]
        public void TheWinPopUpPaysTheStakeTimesTheRoundReachedOnce()
        {
            int id = services.Tournaments.AddTournament("Spring Cup", "Four rounds", DateTime.UtcNow.AddMinutes(-30), Price(50));
            foreach (string name in new[] { "Ace", "Bee", "Cat", "Dan" })
            {
                services.Tournaments.AddPlayer(id, name == "Ace" ? 7 : name[0], name);
            }
            services.Tournaments.SetStatus(id, Tournaments.Active);
            // Ace ends third in the round-2 game and is left out of the started next game, which
            // has only Bee and Cat.
            int quarter = services.Tournaments.AddGame(id, 2, Tournaments.GameFinished, DateTime.UtcNow.AddMinutes(-20), 300, "Ace", "Bee", "Cat", "Dan");
            services.Tournaments.SetResult(quarter, "Bee", 1, 5, 1, 1.5);
            services.Tournaments.SetResult(quarter, "Cat", 2, 4, 2, 0.5);
            services.Tournaments.SetResult(quarter, "Ace", 3, 2, 3, -0.5);
            services.Tournaments.SetResult(quarter, "Dan", 4, 0, 5, -1.5);
            services.Tournaments.AddGame(id, 1, Tournaments.GameStarted, DateTime.UtcNow.AddMinutes(-5), 300, "Bee", "Cat");
            pilot.Gold = 30;
            pilot.LastTournamentId = id;
            // These fields tell the client which tournament and which 50 stake the popup is for.
            pilot.LastTournamentCost = 50;
            StartGame();

            // The popup offers 150, three times the 50 stake.
            Pump(() => Shows("150"));
            Assert.True(Shows(Text(LocalizationKey.TournamentGainHeader) + Text(LocalizationKey.RoundFinal4)));
            Rect ok = Engine.Screen.Last(e => e.Text == Text(LocalizationKey.Ok)).Rect;
            Click(ok);
            // 30 + 150 = 180.
            Assert.Equal(180, pilot.Gold);
            Assert.False(Shows("150"));
            // A second click on the same spot and 30 more frames pay nothing, and the stake record
            // is 0 afterwards.
            Click(ok);
            Engine.Frames(30);
            Assert.Equal(180, pilot.Gold);
            Assert.Equal(0, pilot.LastTournamentCost);
        }

        /// <summary>The pilot comes once the game is online (the last ping back) and the services are gone.</summary>
        [Fact]
        public void AnHttpErrorOfTheTournamentsIsShownAndTheUpdaterGoesNoFurther()
        {
            // The pilot is taken away so the game starts and comes online without one, as the
            // summary's order requires.
            Profile.Pilots.Remove(pilot);
            StartGame();
            Thread.Sleep(300);
            Engine.Frame();
            // A host started and at once disposed leaves a base URL where nothing answers, and the
            // game is pointed there.
            GameServices gone = GameServices.Start();
            gone.Dispose();
            Environment.SetEnvironmentVariable("GAME_SERVICES_URL", gone.BaseUrl);
            Engine.TakeLog();
            UsePilot(pilot);

            // Waits for the error message box to open.
            Pump(() => MessageGui.Instance.GuiCamera.gameObject.activeSelf);
            Engine.Frames(5);
            Assert.Null(GuiTournamentUpdater.Instance.ActiveTournaments);
            // The HTTP error is handled, so no exception reaches the log.
            Assert.DoesNotContain(Engine.TakeLog(), line => line.Contains("Exception"));
            ClickOn(Text(LocalizationKey.Ok));
            Assert.False(MessageGui.Instance.GuiCamera.gameObject.activeSelf);
        }

        /// <summary>The host's start: the boot scene, then the menu, online.</summary>
        private static void StartGame()
        {
            StartFromBoot();
            // Pings until the network manager reports the internet as available.
            PingUntil(() => NetworkManager.IsInternetAvailable);
        }

        /// <summary>Clicks the main menu's tournament button, once the updater has the tournaments.</summary>
        private static void OpenTournaments()
        {
            // Either the open list or the player's current tournament is enough for the button to
            // lead somewhere.
            Pump(() => GuiTournamentUpdater.Instance.AvailableTournaments != null || GuiTournamentUpdater.CurrentTournament != null);
            // The button is found by its texture name, which the engine reports as the element's
            // text.
            Click(Engine.Screen.Single(e => e.Text == "[GUI/Textures/Menu3/MenuTournamentButton]").Rect);
        }

        private static bool Shows(string text)
        {
            return Engine.Screen.Any(e => e.Text == text);
        }

        private static Vector2 Center(string text)
        {
            // Last picks the latest element in the screen list when a text appears more than once.
            Rect rect = Engine.Screen.Last(e => e.Text == text).Rect;
            return new Vector2(rect.x + rect.width / 2, rect.y + rect.height / 2);
        }

        private static void ClickOn(string text)
        {
            Vector2 point = Center(text);
            Engine.Click(point.x, point.y);
            // Two frames let the click be handled and the screen redrawn before the next lookup.
            Engine.Frames(2);
        }

        private static Dictionary<string, object> Price(decimal price)
        {
            // The price travels as an extra tournament field under the key "Price".
            return new Dictionary<string, object> { { "Price", price } };
        }
    }
}
