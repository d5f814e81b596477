/*
 * Opens the menu against a local game-services instance started from its seed file and checks the
 * seeded news with the logo, the daily bonus and how long notifications stay. xUnit makes a new
 * instance per test, so each test gets its own services, reached through GAME_SERVICES_URL; the
 * constructor resets static menu state through reflection, and Dispose stops the services and
 * clears the variable.
 */
using System;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using Services;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>What the main menu shows over its icons: the logo, the news, the daily bonus and the notifications.</summary>
    public class MainMenuTests : GameTest
    {
        private readonly GameServices services = GameServices.Start(GameServices.SeedFile);

        public MainMenuTests()
        {
            Environment.SetEnvironmentVariable("GAME_SERVICES_URL", services.BaseUrl);
            // The logo fade flag is static and survives earlier tests; false makes the menu draw
            // the logo again, as the logo check below needs.
            typeof(AnimationManager).GetProperty("IsLogoFadedOut").SetValue(null, false);
            ForgetNews();
            Host.Scenes.Register();
        }

        public override void Dispose()
        {
            services.Dispose();
            Environment.SetEnvironmentVariable("GAME_SERVICES_URL", null);
            base.Dispose();
        }

        /// <summary>News not loaded yet, as at the program's start.</summary>
        private static void ForgetNews()
        {
            GuiMenuTournamentNotification.AkcijaMessage = null;
            typeof(NetworkManager).GetField("isLastNewsLoaded", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, false);
        }

        [Fact]
        public void TheSeededNewsAndTheLogoAreShownOnTheMainMenu()
        {
            new GameObject("Network").AddComponent<NetworkManager>();
            Engine.LoadScene(Host.Scenes.Menu);
            PingUntil(() => !string.IsNullOrEmpty(GuiMenuTournamentNotification.AkcijaMessage));
            Engine.Frame();

            Assert.Contains(Engine.Screen, e => e.Kind == "Label" && e.Text == "Gold -30% this week!");
            Assert.Contains(Engine.Screen, e => e.Text == "[GUI/Textures/Menu3/MenuLogoLite]");
            // The services are stopped early and the test waits until NetworkManager reports no
            // internet, so no news is still loading when ForgetNews clears the static state for
            // later tests.
            services.Dispose();
            PingUntil(() => !NetworkManager.IsInternetAvailable);
            ForgetNews();
        }

        [Fact]
        public void TheDailyBonusComesOnEachNewDayThePlayerComesBack()
        {
            var pilot = UsePilot(new PilotData("Ace"));
            int money = pilot.Money;
            Engine.LoadScene(Host.Scenes.Menu);
            Engine.Frames(2);
            Assert.DoesNotContain(Engine.Screen, e => e.Text == LocalizationManager.ToLocalizedString(LocalizationKey.GetBonusTitle).ToUpper() + "!");
            Assert.Equal(money, pilot.Money);

            // The next day: the first day's bonus, until its Ok.
            PlayerPrefsHelper.SetString("DailyBonusDate", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
            // The stored date is yesterday's, so this load pays 500 on top of the money read
            // before and shows Day 1.
            Engine.LoadScene(Host.Scenes.Menu);
            Engine.Frames(2);
            Assert.Equal(money + 500, pilot.Money);
            Assert.Contains(Engine.Screen, e => e.Text == LocalizationManager.ToLocalizedString(LocalizationKey.Day) + " 1");
            // The Ok is taken as the last button drawn and clicked at its centre.
            GuiEntry ok = Engine.Screen.FindLast(e => e.Kind == "Button");
            Engine.Click(ok.Rect.x + ok.Rect.width / 2, ok.Rect.y + ok.Rect.height / 2);
            Engine.Frames(2);
            Assert.DoesNotContain(Engine.Screen, e => e.Text == LocalizationManager.ToLocalizedString(LocalizationKey.Day) + " 1");
        }

        [Fact]
        public void ANotificationKeepsItsOwnTimeOrWaitsForItsOk()
        {
            Engine.LoadScene(Host.Scenes.Menu);
            AlertHelper.AddNotification("Five seconds", true, 5f);
            // At 30 frames a second, the rate the one-second checks of the turret and ship tests
            // rest on, 120 frames is 4 s, inside the 5 s, and 180 frames is 6 s, past it.
            Engine.Frames(120);
            Assert.Contains(Engine.Screen, e => e.Text == "Five seconds");
            Engine.Frames(60);
            Assert.DoesNotContain(Engine.Screen, e => e.Text == "Five seconds");

            AlertHelper.AddNotification("Until Ok", false, 0f, true);
            // 600 frames, 20 s, pass with the notification still up; only the Ok click removes it.
            Engine.Frames(600);
            Assert.Contains(Engine.Screen, e => e.Text == "Until Ok");
            GuiEntry ok = Engine.Screen.FindLast(e => e.Kind == "Button");
            Engine.Click(ok.Rect.x + ok.Rect.width / 2, ok.Rect.y + ok.Rect.height / 2);
            Engine.Frames(2);
            Assert.DoesNotContain(Engine.Screen, e => e.Text == "Until Ok");
        }
    }
}
