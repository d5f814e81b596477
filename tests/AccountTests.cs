/*
 * Drives the profile screen's pilot and account flows with clicks and typing, then checks the
 * profile and the stored pilot data. xUnit makes a new instance for each test, so the
 * constructor's setup runs before every test: it adds a network object, registers the scenes,
 * loads the menu and pings until the network manager reports the internet as available. Controls
 * are found by the text drawn on screen. ClickButtonUnder clicks the button that overlaps a drawn
 * label. SignIn fills the last drawn text and password fields and then presses a labelled button.
 */
using System;
using System.Linq;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The profile screen's pilots and accounts, played with the mouse and keys over the services stand-in.</summary>
    public class AccountTests : ServicesTest
    {
        public AccountTests()
        {
            new GameObject("Network").AddComponent<NetworkManager>();
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Menu);
            PingUntil(() => NetworkManager.IsInternetAvailable);
        }

        [Fact]
        public void APilotDeletedAndMadeAgainStartsFresh()
        {
            Assert.True(PilotHelper.CreateNewPilot("Alice"));
            Profile.Pilot.Experience = 5000;
            Profile.Pilot.Money = 7;
            OpenProfile();

            ClickButtonUnder("Delete");
            ClickButtonUnder(LocalizationManager.ToLocalizedString(LocalizationKey.Ok));
            // Confirming the delete leaves no pilot, so the typed name and the next Ok make a new
            // pilot under the same name.
            Assert.True(Profile.NoPilots);
            Engine.Type("Alice");
            // Frames run between typing and clicking so the field takes in the typed text before
            // Ok is pressed. SignIn does the same.
            Engine.Frames(2);
            ClickButtonUnder(LocalizationManager.ToLocalizedString(LocalizationKey.Ok));

            Assert.Equal("Alice", Profile.Pilot.Name);
            Assert.Equal(Rank.Recruit, Profile.Pilot.Rank);
            Assert.Equal(0, Player.AllPilots.GetExperienceForPilot("Alice"));
            Assert.Equal(100000, Profile.Pilot.Money);
        }

        [Fact]
        public void AnAccountRegisteredLogsInAgainWithItsPasswordOnly()
        {
            Assert.True(PilotHelper.CreateNewPilot("Alice"));
            OpenProfile();
            // The label is drawn in upper case, and ClickButtonUnder compares text exactly, so the
            // search text is upper-cased to match.
            ClickButtonUnder(LocalizationManager.ToLocalizedString(LocalizationKey.SignIn).ToUpper());
            SignIn("al@x.org", "secret1", LocalizationKey.Register);
            // Registration completes over the network, so frames are pumped until a user id
            // appears. An id of 0 means signed out, as the check after sign-out shows.
            Pump(() => Profile.UserId > 0);
            int userId = Profile.UserId;
            Assert.False(ProfileDataLocal.ProfileData.IsGuest);

            // Log out, then log in: a wrong password is refused with its message, the right one signs in.
            ClickButtonUnder(LocalizationManager.ToLocalizedString(LocalizationKey.Back).ToUpper());
            ClickButtonUnder(LocalizationManager.ToLocalizedString(LocalizationKey.SignOut).ToUpper());
            ClickButtonUnder(LocalizationManager.ToLocalizedString(LocalizationKey.Ok));
            Assert.Equal(0, Profile.UserId);
            ClickButtonUnder(LocalizationManager.ToLocalizedString(LocalizationKey.SignIn).ToUpper());
            ClickButtonUnder(LocalizationManager.ToLocalizedString(LocalizationKey.LogIn));
            // The form keeps the e-mail it was given.
            SignIn(null, "wrong12", LocalizationKey.LogIn);
            // The refusal shows as a notification with the localized incorrect-password text. The
            // user id staying 0 confirms the login did not happen.
            Pump(() => AlertHelper.ShownNotification == LocalizationManager.ToLocalizedString(LocalizationKey.PasswordIsIncorrect));
            Assert.Equal(0, Profile.UserId);

            SignIn(null, "secret1", LocalizationKey.LogIn);
            Pump(() => Profile.UserId > 0);
            // The right password must sign back into the same account that registration made, not
            // a new one.
            Assert.Equal(userId, Profile.UserId);
            Assert.False(ProfileDataLocal.ProfileData.IsGuest);
        }

        [Fact]
        public void TheStoredProfileIsRestoredAfterTheConfirmation()
        {
            Assert.True(PilotHelper.CreateNewPilot("Alice"));
            Profile.Pilot.Experience = 5000;
            Player.AllPilots.AddHelicopterForPilot("Alice", HelicopterModelType.Mi24);
            Player.AllPilots.SetMissionCompleted("Alice", "m1", ComplexityDegree.Hard);
            Profile.Pilot.Gold = 9;
            PlayerProfileHelper.StoreProfile(false);
            Assert.True(PilotHelper.CreateNewPilot("Bob"));
            // Alice is dropped from the local pilots and Bob is selected, so anything she has
            // after the restore can come only from the stored profile.
            Profile.Pilots.RemoveAll(p => p.Name == "Alice");
            Profile.Pilot = Profile.Pilots[0];
            Profile.SynchronizeWithPlayerPrefs(true);

            PlayerProfileHelper.RestoreProfile();
            Engine.Frame();
            // One frame after the restore, Bob is still the pilot: nothing is applied until the
            // confirmation's Ok is clicked.
            Assert.Equal("Bob", Profile.Pilot.Name);
            ClickButtonUnder(LocalizationManager.ToLocalizedString(LocalizationKey.Ok));

            // After Ok, the stored profile replaces the local pilots, so Bob is gone and only
            // Alice remains.
            Assert.Equal(new[] { "Alice" }, Player.AllPilots.GetPilotsNames());
            Assert.Equal(5000, Profile.Pilot.Experience);
            Assert.Equal(9, Profile.Pilot.Gold);
            Assert.Contains(HelicopterModelType.Mi24, Profile.Pilot.HelicopterModelTypes);
            Assert.True(Player.AllPilots.IsMissionCompletedForPilot("Alice", "m1", ComplexityDegree.Hard));
        }

        private static void SignIn(string email, string password, LocalizationKey button)
        {
            // A null e-mail skips the e-mail field, for forms that already hold one. The last
            // field drawn of each kind is the one clicked.
            if (email != null)
            {
                Click(Engine.Screen.Last(e => e.Kind == "TextField").Rect);
                Engine.Type(email);
                Engine.Frames(2);
            }

            Click(Engine.Screen.Last(e => e.Kind == "PasswordField").Rect);
            Engine.Type(password);
            Engine.Frames(2);
            ClickButtonUnder(LocalizationManager.ToLocalizedString(button));
        }

        private static void OpenProfile()
        {
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Profile, 0.5f);
            // Twenty frames give the dialog time to open; the assert fails the test if it did not.
            Engine.Frames(20);
            Assert.Equal(GameDialog.Profile, DialogsHelper.CurrentDialog);
        }

        /// <summary>Clicks the first button under the text drawn last with this text.</summary>
        private static void ClickButtonUnder(string text)
        {
            // Buttons are excluded here so a button's own text is not taken as the label. Last
            // picks the label drawn most recently.
            Rect label = Engine.Screen.Last(e => e.Text == text && e.Kind != "Button").Rect;
            // Overlap is strict on both axes, so rects that only touch do not count. For example,
            // a label spanning x 100 to 200 overlaps a button spanning 190 to 300, because 190 <
            // 200 and 100 < 300. First throws if no button overlaps.
            Click(Engine.Screen.First(e => e.Kind == "Button" && e.Rect.xMin < label.xMax && label.xMin < e.Rect.xMax && e.Rect.yMin < label.yMax && label.yMin < e.Rect.yMax).Rect);
        }
    }
}
