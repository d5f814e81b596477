/*
 * Opens the profile dialog in the menu scene and checks pilot creation through typing and clicks.
 * The constructor clears the PlayerPrefs cache and the alert notifications and loads the menu
 * scene directly. Each test therefore starts with no pilots and no alerts unless it creates them.
 * Clicks target the last drawn entry of a given kind and text, which is the one on top.
 */
using System.Linq;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The profile screen (GuiMenuProfile) in the menu scene, played with the mouse and keys.</summary>
    public class ProfileTests : GameTest
    {
        public ProfileTests()
        {
            PlayerPrefsHelper.ClearCache();
            AlertHelper.Notifications.Clear();
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Menu);
            Engine.Frame();
        }

        [Fact]
        public void APilotIsCreatedFromTheNameTypedAndOkAndTheShopOpens()
        {
            // With no pilots the screen opens on the name box, with no way around it.
            OpenProfile();
            Assert.Contains(Engine.Screen, e => e.Text == LocalizationManager.ToLocalizedString(LocalizationKey.CreateNewPilot).ToUpper());

            Engine.Type("Ace");
            Engine.Frames(2);
            // Two frames let the name box take the typed text before OK is clicked.
            ClickBox(LocalizationManager.ToLocalizedString(LocalizationKey.Ok));

            Assert.Equal("Ace", Profile.Pilots.Single().Name);
            Assert.Equal("Ace", Profile.Pilot.Name);
            Assert.Equal(new[] { "Ace" }, Player.AllPilots.GetPilotsNames());
            // Creating the first pilot makes it the current pilot and opens the shop.
            Assert.Equal(GameDialog.Shop, DialogsHelper.CurrentDialog);
        }

        [Fact]
        public void ASixthPilotIsRefused()
        {
            foreach (string name in new[] { "Ace", "Bob", "Cid", "Dan", "Eve" })
            {
                Assert.True(PilotHelper.CreateNewPilot(name));
            }
            // The art of the create button has its size, as the engine loads it.
            Texture createButton = GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuLongButtonRight"];
            createButton.width = 265;
            createButton.height = 60;
            OpenProfile();

            ClickTexture("[GUI/Textures/Menu3/MenuLongButtonRight]");

            // The sixth request is refused with an alert. The pilot count stays at five and no
            // name box opens.
            Assert.Contains(LocalizationManager.ToLocalizedString(LocalizationKey.CannotCreateMoreThanFivePilots), AlertHelper.Notifications);
            Assert.Equal(5, Profile.PilotsCount);
            Assert.DoesNotContain(Engine.Screen, e => e.Text == LocalizationManager.ToLocalizedString(LocalizationKey.EnterYourName));
        }

        private static void OpenProfile()
        {
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Profile, 0.5f);
            // Twenty frames give the requested dialog time to open before it is asserted current.
            Engine.Frames(20);
            Assert.Equal(GameDialog.Profile, DialogsHelper.CurrentDialog);
        }

        private static void ClickBox(string text)
        {
            // Last picks the most recently drawn box with this text, which is the one on top.
            Click(Engine.Screen.Last(e => e.Kind == "Box" && e.Text == text).Rect);
        }

        private static void ClickTexture(string text)
        {
            Click(Engine.Screen.Last(e => e.Kind == "Texture" && e.Text == text).Rect);
        }
    }
}
