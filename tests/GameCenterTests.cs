using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Assets.Scripts.Localization;
using Plugins.GameCenter;
using Services;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The game-center screen, reached from the main menu's icon, over real HTTP to the services stand-in.</summary>
    public class GameCenterTests : GameTest
    {
        /// <summary>
        /// The field initializer starts the services before the constructor points the game at
        /// their URL.
        /// </summary>
        private readonly GameServices services = GameServices.Start();

        public GameCenterTests()
        {
            Environment.SetEnvironmentVariable("GAME_SERVICES_URL", services.BaseUrl);
            // The flag is static and would otherwise carry over from an earlier test and skip the
            // game center's start.
            LorroBexCenterManager.isGameCenterWasInitialized = false;
            Assert.True(PilotHelper.CreateNewPilot("Hawk"));
        }

        public override void Dispose()
        {
            // Any loading is waited out before the services stop, so no request runs into a
            // stopped server.
            Pump(() => !LorroBexCenterManager.IsLoading);
            services.Dispose();
            // Cleared so a later test does not reach a server that is gone.
            Environment.SetEnvironmentVariable("GAME_SERVICES_URL", null);
            base.Dispose();
        }

        [Fact]
        public void ANameTypedIsKeptAcrossARestartAndAFriendAcceptedIsListedAndMessaged()
        {
            StartFromBoot();
            ClickLabelledButton(Text(LocalizationKey.Friends).ToUpper());
            Engine.Type("Hawk");
            Engine.PressKey("Return");
            Pump(() => LorroBexCenterManager.MineUser != null && LorroBexCenterManager.MineUser.Name == "Hawk");

            // A new start: the game center starts again with the name kept, on the first ping.
            Restart();
            // The static flag is reset again so the restarted game starts its game center anew.
            LorroBexCenterManager.isGameCenterWasInitialized = false;
            // Dialogs are popped until both the current and the previous one are the main menu.
            while (DialogsHelper.CurrentDialog != GameDialog.MainMenu || DialogsHelper.PreviousDialog != GameDialog.MainMenu)
            {
                DialogsHelper.PopLastDialog();
            }
            Assert.Equal("Hawk", Profile.ProfileData.GameCenterName);
            // Drains the log so the search below sees only lines from this boot.
            Engine.TakeLog();
            var log = new List<string>();
            StartFromBoot();
            // TakeLog empties the log on each call, so the lines are gathered across pings before
            // the search.
            PingUntil(() =>
            {
                log.AddRange(Engine.TakeLog());
                return log.Contains("Log: Initializing game center for user: 'Hawk'...");
            });
            Pump(() => !LorroBexCenterManager.IsLoading);
            int hawk = LorroBexCenterManager.MineUser.Id;
            int kite = services.Users.AddUser("Kite");
            ClickLabelledButton(Text(LocalizationKey.Friends).ToUpper());
            Assert.Contains(Engine.Screen, e => e.Text == "Hawk");

            // Found by name and asked; Kite accepts in his own game.
            ClickLabelledButton(Text(LocalizationKey.FindAPlayer));
            Engine.Type("Kite");
            Engine.PressKey("Return");
            Pump(() => Engine.Screen.Any(e => e.Kind == "Label" && e.Text == "Kite"));
            ClickLabelledButton(Text(LocalizationKey.Add));
            Pump(() => LorroBexCenterManager.IsFrendRequestSent(kite));
            // Kite's acceptance goes straight to the service, as his own game would send it.
            Call("User/AcceptFrendsRequest?userId=" + kite + "&frendId=" + hawk);
            ClickLabelledButton(Text(LocalizationKey.Friends));
            Pump(() => Engine.Screen.Any(e => e.Text == Text(LocalizationKey.Message)));

            ClickLabelledButton(Text(LocalizationKey.Message));
            Engine.Type("Fly with me");
            // Two frames let the typed text land before Send is clicked.
            Engine.Frames(2);
            ClickLabelledButton(Text(LocalizationKey.Send));
            Pump(() => Call("Message/GetUserMessages?userId=" + kite).Contains("Fly with me"));

            Call("Message/SendMessage?fromUserId=" + kite + "&toUserId=" + hawk + "&title=&messageType=2&message=Roger");
            ClickLabelledButton(Text(LocalizationKey.Messages));
            Pump(() => Engine.Screen.Any(e => e.Text == "Kite: Roger"));
            // Once Kite's message has been shown, Hawk's list on the service has to end up empty.
            Pump(() => Call("Message/GetUserMessages?userId=" + hawk) == "[]");
        }

        [Fact]
        public void EachFriendsRowShowsWhetherHeIsOnline()
        {
            StartFromBoot();
            ClickLabelledButton(Text(LocalizationKey.Friends).ToUpper());
            Engine.Type("Hawk");
            Engine.PressKey("Return");
            Pump(() => LorroBexCenterManager.MineUser != null);
            int hawk = LorroBexCenterManager.MineUser.Id;
            int kite = services.Users.AddUser("Kite");
            int owl = services.Users.AddUser("Owl");
            // Both friendships are made directly on the service: asked, then accepted.
            foreach (int friend in new[] { kite, owl })
            {
                Call("User/SendAddToFrendsRequest?askUserId=" + hawk + "&requestedUserId=" + friend + "&message=");
                Call("User/AcceptFrendsRequest?userId=" + friend + "&frendId=" + hawk);
            }

            // Owl's game is running: it asks for his messages.
            Call("Message/GetUserMessages?userId=" + owl);
            ClickLabelledButton(Text(LocalizationKey.Friends));
            Pump(() => Engine.Screen.Any(e => e.Text == "Owl"));

            // A friend's status icon is the screen entry right after his name.
            Assert.Equal("[GUI/Textures/Menu3/MenuGameCenterOffline]", Engine.Screen[Engine.Screen.FindIndex(e => e.Text == "Kite") + 1].Text);
            Assert.Equal("[GUI/Textures/Menu3/MenuGameCenterOnline]", Engine.Screen[Engine.Screen.FindIndex(e => e.Text == "Owl") + 1].Text);
        }

        /// <summary>A request to the user service as another player's game makes it.</summary>
        private string Call(string pathAndQuery)
        {
            using (var client = new HttpClient())
            {
                // Result blocks until the reply, and a failing request throws here and fails the
                // test.
                return client.GetStringAsync(services.BaseUrl + "/UserService.svc/" + pathAndQuery).Result;
            }
        }
    }
}
