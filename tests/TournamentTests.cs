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
    /// <summary>The tournament screens over real HTTP to the services stand-in (stubs/Services).</summary>
    public class TournamentTests : GameTest
    {
        private readonly GameServices services = GameServices.Start();
        private readonly PilotData pilot = new PilotData("Ace");

        public TournamentTests()
        {
            Environment.SetEnvironmentVariable("GAME_SERVICES_URL", services.BaseUrl);
            StartOver(typeof(GuiTournamentUpdater));
            new GameObject("Network").AddComponent<NetworkManager>();
            Profile.Pilots.Insert(0, pilot);
            Profile.Pilot = pilot;
            Profile.UserId = 7;
            PingUntil(() => NetworkManager.IsInternetAvailable);
        }

        /// <summary>The game is left offline, as it starts.</summary>
        public override void Dispose()
        {
            services.Dispose();
            PingUntil(() => !NetworkManager.IsInternetAvailable);
            Environment.SetEnvironmentVariable("GAME_SERVICES_URL", null);
            base.Dispose();
        }

        [Fact]
        public void TheUpdaterLoadsTheAvailableTournamentsAndTheStatusBarNamesThem()
        {
            services.Tournaments.AddTournament("Spring Cup", "Four rounds", DateTime.UtcNow.AddHours(2), Price(50));
            Screens screens = BuildScreens();

            Pump(() => GuiTournamentUpdater.Instance.AvailableTournaments != null);
            Assert.Equal("Spring Cup", GuiTournamentUpdater.Instance.AvailableTournaments.Single().Name);
            Assert.Null(GuiTournamentUpdater.CurrentTournament);

            string shown = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.StatusAvailableTournament), "Spring Cup");
            Pump(() => screens.StatusDescription.text == shown);
            Engine.Frame();
            Assert.Contains(Engine.Screen, e => e.Kind == "Label" && e.Text == shown);
        }

        [Fact]
        public void RegisteringTakesTheStakeTheStatusShowsRegisteredAndUnregisteringGivesItBack()
        {
            int id = services.Tournaments.AddTournament("Spring Cup", "Four rounds", DateTime.UtcNow.AddHours(2), Price(50));
            pilot.Gold = 20;
            Screens screens = BuildScreens();
            Pump(() => screens.StatusAction.text == LocalizationManager.ToLocalizedString(LocalizationKey.StatusActionGoToTournament));

            Click(screens.StatusButton);
            Pump(() => screens.StatusDescription.text == LocalizationManager.ToLocalizedString(LocalizationKey.StatusRegistrationNotAvailable));
            Assert.False(screens.StatusButton.GetComponent<UIButton>().isEnabled);

            pilot.Gold = 80;
            string register = LocalizationManager.ToLocalizedString(LocalizationKey.StatusActionRegister);
            Pump(() => screens.StatusAction.text == register && screens.StatusButton.GetComponent<UIButton>().isEnabled);
            Click(screens.StatusButton);
            Assert.Equal(LocalizationManager.ToLocalizedString(LocalizationKey.MessageRegistrationConfirm), screens.Message.LabelMessage.text);
            Click(screens.Message.ButtonYes);

            string registered = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.StatusRegistered), LocalizationManager.ToLocalizedString(LocalizationKey.Tournament).ToLower());
            Pump(() => screens.StatusDescription.text == registered);
            Assert.True(services.Tournaments.IsRegistered(id, 7, "Ace"));
            Assert.Equal(30, pilot.Gold);
            Assert.Equal(50, pilot.LastTournamentCost);
            Assert.Equal(id, pilot.LastTournamentId);
            Assert.Equal(id, GuiTournamentUpdater.CurrentTournament.Id);
            Assert.Equal(LocalizationManager.ToLocalizedString(LocalizationKey.StatusActionUnregister), screens.StatusAction.text);
            Engine.Frame();
            Assert.Equal(MoneyHelper.GetFormattedMoneyString(30), screens.ProfileGold.text);

            Click(screens.StatusButton);
            Click(screens.Message.ButtonYes);
            Pump(() => !services.Tournaments.IsRegistered(id, 7, "Ace") && GuiTournamentUpdater.CurrentTournament == null);
            Assert.Equal(80, pilot.Gold);
            Assert.Equal(0, pilot.LastTournamentCost);
        }

        [Fact]
        public void TheWinPopUpPaysTheStakeTimesTheRoundReached()
        {
            int id = services.Tournaments.AddTournament("Spring Cup", "Four rounds", DateTime.UtcNow.AddMinutes(-30), Price(50));
            services.Tournaments.AddPlayer(id, 7, "Ace");
            services.Tournaments.AddPlayer(id, 8, "Bee");
            services.Tournaments.AddPlayer(id, 9, "Cat");
            services.Tournaments.AddPlayer(id, 10, "Dan");
            services.Tournaments.SetStatus(id, Tournaments.Active);
            int quarter = services.Tournaments.AddGame(id, 2, Tournaments.GameFinished, DateTime.UtcNow.AddMinutes(-20), 300, "Ace", "Bee", "Cat", "Dan");
            services.Tournaments.SetResult(quarter, "Bee", 1, 5, 1, 1.5);
            services.Tournaments.SetResult(quarter, "Cat", 2, 4, 2, 0.5);
            services.Tournaments.SetResult(quarter, "Ace", 3, 2, 3, -0.5);
            services.Tournaments.SetResult(quarter, "Dan", 4, 0, 5, -1.5);
            services.Tournaments.AddGame(id, 1, GameStartedStatus, DateTime.UtcNow.AddMinutes(-5), 300, "Bee", "Cat");
            pilot.Gold = 30;
            pilot.LastTournamentId = id;
            pilot.LastTournamentCost = 50;
            Screens screens = BuildScreens();

            Engine.Frame();
            Assert.False(screens.Win.GetComponent<UIPanel>().enabled);
            Pump(() => screens.Win.GetComponent<UIPanel>().enabled);
            Transform anchor = screens.Win.transform.FindChild("Anchor");
            Assert.Equal("Spring Cup", anchor.FindChild("Label Name").GetComponent<UILabel>().text);
            Assert.Equal(LocalizationManager.ToLocalizedString(LocalizationKey.TournamentGainHeader) + LocalizationManager.ToLocalizedString(LocalizationKey.RoundFinal4), anchor.FindChild("Label Header").GetComponent<UILabel>().text);
            Assert.Equal("150", anchor.FindChild("Lose Label 3").GetComponent<UILabel>().text);
            Engine.Frame();
            Assert.Contains(Engine.Screen, e => e.Kind == "Label" && e.Text == "150");

            Click(anchor.FindChild("Button Ok"));
            Assert.Equal(30 + GuiTournamentWin.GetGoldByRound(2, 3, 50), pilot.Gold);
            Assert.Equal(180, pilot.Gold);
            Assert.Equal(0, pilot.LastTournamentCost);
            Assert.False(screens.Win.GetComponent<UIPanel>().enabled);
            Engine.Frame();
            Assert.DoesNotContain(Engine.Screen, e => e.Text == "150");
        }

        [Fact]
        public void GameInfoOpensThePlayersNextGameAndTheTreeOpensAGamesResults()
        {
            int id = services.Tournaments.AddTournament("Spring Cup", "Four rounds", DateTime.UtcNow.AddMinutes(-30), Price(50));
            foreach (string name in new[] { "Ace", "Bee", "Cat", "Dan", "Fox", "Gus" })
            {
                services.Tournaments.AddPlayer(id, name == "Ace" ? 7 : name[0], name);
            }
            services.Tournaments.SetStatus(id, Tournaments.Active);
            int quarter = services.Tournaments.AddGame(id, 2, Tournaments.GameFinished, DateTime.UtcNow.AddMinutes(-20), 300, "Dan", "Cat", "Bee", "Ace");
            services.Tournaments.SetResult(quarter, "Ace", 1, 5, 1, 1.5);
            services.Tournaments.SetResult(quarter, "Bee", 2, 4, 2, 0.5);
            services.Tournaments.SetResult(quarter, "Cat", 3, 2, 3, -0.5);
            services.Tournaments.SetResult(quarter, "Dan", 4, 0, 5, -1.5);
            services.Tournaments.AddGame(id, 1, Tournaments.GameAnnounced, DateTime.UtcNow.AddMinutes(10), 300, "Ace", "Bee", "Fox", "Gus");
            BuildIconPrefabs();
            Screens screens = BuildScreens();

            Pump(() => screens.StatusAction.text == LocalizationManager.ToLocalizedString(LocalizationKey.StatusActionGameInfo));
            Assert.Equal(LocalizationManager.ToLocalizedString(LocalizationKey.StatusGameAnnounced), screens.StatusDescription.text);
            Click(screens.StatusButton);
            GuiTournamentView view = screens.Main.TournamentView;
            Assert.True(view.gameObject.activeInHierarchy);
            Assert.Equal(new[] { "Ace", "Bee", "Fox", "Gus" }, view.ResultItems.Select(r => r.LabelName.text));
            Assert.Equal("-", view.ResultItems[0].LabelFrags.text);

            screens.Main.LoadTournamentInfo(GuiTournamentUpdater.CurrentTournament, GuiTournamentViewState.Tree);
            Engine.Frame();
            Transform quarterTile = view.Tree.transform.FindChild("Round 2").GetChild(0);
            Assert.Equal(new[] { "Ace", "Bee", "Cat", "Dan" }, Enumerable.Range(1, 4).Select(i => quarterTile.FindChild("Label Name " + i).GetComponent<UILabel>().text));
            Transform semiTile = view.Tree.transform.FindChild("Round 1").GetChild(0);
            Assert.Equal("Fox", semiTile.FindChild("Label Name 3").GetComponent<UILabel>().text);
            Assert.Equal(1, view.Tree.transform.FindChild("Round 0").childCount);

            Click(quarterTile.FindChild("Button"));
            Assert.False(view.Tree.gameObject.activeSelf);
            Assert.Equal(new[] { "Ace", "Bee", "Cat", "Dan" }, view.ResultItems.Select(r => r.LabelName.text));
            Assert.Equal(new[] { "1.", "2.", "3.", "4." }, view.ResultItems.Select(r => r.LabelPlace.text));
            Assert.Equal("5", view.ResultItems[0].LabelFrags.text);
        }

        private const int GameStartedStatus = Tournaments.GameStarted;

        /// <summary>The bracket tiles' prefabs, as the game's assets hold them.</summary>
        private static void BuildIconPrefabs()
        {
            foreach (string path in new[] { "GUI/Prefabs/Tournament Game Icon Small", "GUI/Prefabs/Tournament Game Icon", "GUI/Prefabs/Tournament Game Icon Final" })
            {
                var prefab = (GameObject)Resources.Load(path);
                prefab.AddComponent<GuiTournamentGameIconSmall>();
                Add<ButtonBehavior>(prefab.transform, "Button").gameObject.AddComponent<UIDragObject>();
                Add<UISlicedSprite>(prefab.transform, "Sprite Border").gameObject.AddComponent<TweenColor>();
                foreach (string name in new[] { "Label Name", "Label Name 1", "Label Name 2", "Label Name 3", "Label Name 4" })
                {
                    Add<UILabel>(prefab.transform, name);
                }
            }
        }

        private static Dictionary<string, object> Price(decimal price)
        {
            return new Dictionary<string, object> { { "Price", price } };
        }

        /// <summary>A click as NGUI's camera delivers it: OnClick to the object clicked.</summary>
        private static void Click(Component button)
        {
            button.SendMessage("OnClick");
            Engine.Frame();
        }

        private sealed class Screens
        {
            public UILabel StatusDescription;
            public UILabel StatusAction;
            public Transform StatusButton;
            public MessageGui Message;
            public GuiTournamentMain Main;
            public UILabel ProfileGold;
            public GuiTournamentWin Win;
        }

        /// <summary>
        /// The tournament screens as the menu scene holds them: the updater, the status bar, the
        /// tournament screen (info panel, view, lobby), the win pop-up, the dialog and the loading
        /// sign, each with the children the scripts look up by name.
        /// </summary>
        private static Screens BuildScreens()
        {
            var screens = new Screens();
            var root = new GameObject("Tournament UI");
            root.SetActive(false);
            Add<GuiTournamentUpdater>(root.transform, "Tournament Updater");
            Add<GuiTournamentLoading>(root.transform, "Tournament Loading");

            MessageGui message = Add<MessageGui>(root.transform, "Message");
            Transform camera = Add<Camera>(message.transform, "Camera").transform;
            message.GuiCamera = camera.GetComponent<Camera>();
            message.LabelMessage = Add<UILabel>(camera, "Label Message");
            message.ButtonYes = Button(camera, "Button Yes");
            message.ButtonNo = Button(camera, "Button No");
            screens.Message = message;

            GuiTournamentMain main = Add<GuiTournamentMain>(root.transform, "Tournament Main");
            main.TournamentInfo = InfoPanel(main.transform);
            main.TournamentView = Add<GuiTournamentView>(main.transform, "Tournament View");
            main.TournamentView.Tree = Add<GuiTournamentTree>(main.TournamentView.transform, "Tree");
            foreach (string name in new[] { "Round 0", "Round 1", "Round 2", "Round 3", "Round 4", "Round 5" })
            {
                Child(main.TournamentView.Tree.transform, name);
            }
            foreach (string name in new[] { "Label Round 0", "Label Round 1", "Label Round 2", "Label Round 3", "Label Round 5" })
            {
                Add<UILabel>(main.TournamentView.Tree.transform, name);
            }
            main.TournamentView.ResultItems = Enumerable.Range(1, 4).Select(i => ResultRow(main.TournamentView.transform, "Result " + i)).ToArray();
            main.Lobby = Child(main.transform, "Lobby").gameObject;
            screens.Main = main;

            GuiTournamentStatus status = Add<GuiTournamentStatus>(root.transform, "Tournament Status");
            Transform statusButton = Button(status.transform, "Button Status Action");
            status.ButtonStatusAction = statusButton.gameObject.AddComponent<UIButton>();
            status.LabelStatusAction = statusButton.FindChild("Label").GetComponent<UILabel>();
            status.LabelStatusDescription = Add<UILabel>(status.transform, "Label Status Description");
            status.TournamentMain = main;
            screens.StatusButton = statusButton;
            screens.StatusAction = status.LabelStatusAction;
            screens.StatusDescription = status.LabelStatusDescription;

            GuiTournamentProfile profile = Add<GuiTournamentProfile>(root.transform, "Tournament Profile");
            foreach (string name in new[] { "Profile Name", "Silver", "Gold" })
            {
                Add<UILabel>(Child(profile.transform, name), "Label");
            }
            screens.ProfileGold = profile.transform.FindChild("Gold").FindChild("Label").GetComponent<UILabel>();

            GuiTournamentWin win = Add<GuiTournamentWin>(root.transform, "Tournament Win");
            win.gameObject.AddComponent<UIPanel>();
            Transform anchor = Child(win.transform, "Anchor");
            Button(anchor, "Button Ok");
            foreach (string name in new[] { "Label Name", "Label Header", "Lose Label 1", "Lose Label 2", "Lose Label 3", "Icon Label 1", "Icon Label 2", "Icon Label 3", "Icon Label 4" })
            {
                Add<UILabel>(anchor, name);
            }
            foreach (string name in new[] { "Lose Gold 1", "Lose Gold 2", "Icon", "Icon Background", "Icon Border", "Icon Gold 1", "Icon Gold 2", "Icon Place 1", "Icon Place 2", "Icon Place 3" })
            {
                Add<UISprite>(anchor, name);
            }
            screens.Win = win;

            root.SetActive(true);
            return screens;
        }

        private static GuiTournamentViewInfo InfoPanel(Transform parent)
        {
            GuiTournamentViewInfo info = Add<GuiTournamentViewInfo>(parent, "Tournament Info");
            Transform panel = info.transform;
            foreach (string name in new[] { "Label Requirements List", "Label Name", "Label Description", "Label Description Header", "Label Requirements" })
            {
                Add<UILabel>(panel, name);
            }
            Button(panel, "Button Players");
            Button(panel, "Button Tree");
            Add<UISprite>(panel, "Sprite Flag");
            Child(panel, "Registered");
            Transform normal = Child(panel, "Info Default");
            Add<UILabel>(normal, "Label Time");
            Add<UILabel>(normal, "Label Prize");
            Transform testDrive = Child(panel, "Info Test Drive");
            Add<UILabel>(testDrive, "Label Time");
            Add<UILabel>(testDrive, "Label Prize");
            Add<UISprite>(testDrive, "Sprite Helicopter");
            Transform history = Child(panel, "Info History");
            Add<UILabel>(history, "Label Time");
            for (int i = 1; i <= 3; i++)
            {
                Add<UILabel>(history, "Label Name " + i);
                Add<UILabel>(history, "Label Gold " + i);
                Add<UITexture>(history, "Texture Avatar " + i).gameObject.AddComponent<ButtonBehavior>();
            }
            return info;
        }

        private static GuiTournamentGameResultItem ResultRow(Transform parent, string name)
        {
            GuiTournamentGameResultItem row = Add<GuiTournamentGameResultItem>(parent, name);
            row.LabelName = Add<UILabel>(row.transform, "Label Name");
            row.LabelPlace = Add<UILabel>(row.transform, "Label Place");
            row.LabelFrags = Add<UILabel>(row.transform, "Label Frags");
            row.LabelDeath = Add<UILabel>(row.transform, "Label Death");
            row.SpriteRating = Add<UISprite>(row.transform, "Sprite Rating");
            row.TextureAvatar = Add<UITexture>(row.transform, "Texture Avatar");
            row.ButtonFacebook = row.TextureAvatar.gameObject.AddComponent<ButtonBehavior>();
            return row;
        }

        /// <summary>A button: the clickable object with its Label, Background and Border.</summary>
        private static Transform Button(Transform parent, string name)
        {
            Transform button = Add<ButtonBehavior>(parent, name).transform;
            Add<UILabel>(button, "Label");
            Add<UISprite>(button, "Background");
            Add<UISprite>(button, "Border");
            return button;
        }

        private static Transform Child(Transform parent, string name)
        {
            var child = new GameObject(name);
            child.transform.parent = parent;
            return child.transform;
        }

        private static T Add<T>(Transform parent, string name) where T : Component
        {
            return Child(parent, name).gameObject.AddComponent<T>();
        }
    }
}
