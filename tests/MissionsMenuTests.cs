/*
 * Drives the main menu with the mouse. It reads what the game drew from Engine.Screen and clicks
 * the rectangles it finds there. The constructor creates a pilot, boots and waits for the menu, so
 * each test starts on the main menu's icons. ClickIcon, ClickPlay and SlideIconsToTheEnd find
 * their targets by label text in the pilot's language, which comes from Text with a
 * LocalizationKey. Tests that start a mission go back to the menu at the end. Dispose resets the
 * language that the instructions test changes.
 */
using System.Linq;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main menu's MISSIONS, INSTRUCTIONS and EXIT icons, from the program's start with a pilot,
    /// played with the mouse.
    /// </summary>
    public class MissionsMenuTests : GameTest
    {
        public MissionsMenuTests()
        {
            Assert.True(PilotHelper.CreateNewPilot("Ace"));
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Boot);
            // Pump waits until the menu scene is loaded and its manager exists. The two frames
            // after that let the menu draw before the tests read Engine.Screen.
            Pump(() => Engine.LoadedScene == Host.Scenes.Menu && GuiMenuManager.Instance != null);
            Engine.Frames(2);
        }

        public override void Dispose()
        {
            // Sets the language back before base.Dispose runs, because
            // InstructionsShowTheKeyboardHelpInThePilotsLanguage sets Profile.ProfileData.Language
            // to Russian.
            Profile.ProfileData.Language = Language.English;
            base.Dispose();
        }

        [Fact]
        public void TheTutorialAndTheFreeFlightStartFromTheMissionsScreen()
        {
            // Icon labels are drawn in upper case, so the localized text is upper-cased to match
            // exactly.
            ClickIcon(Text(LocalizationKey.Missions).ToUpper());
            Assert.Equal(GameDialog.ChooseMission, DialogsHelper.CurrentDialog);

            ClickIcon(Text(LocalizationKey.MissionTutorialShortName).ToUpper());
            ClickPlay();
            // Waits until the helicopter exists. The air field scene and a tutorial description
            // then confirm which mission started.
            Pump(() => GameContent.Instance != null && GameContent.Instance.IsHelicopterInstantiated);
            Assert.Equal(Level.AirField.ToString(), Engine.LoadedScene);
            Assert.IsType<MissionDescriptionTutorial>(PlayerFactory.MissionDescription);

            // The game's way back to the missions lands on this screen.
            PlayerFactory.GoToChooseMission();
            // Waits for the menu scene with a PLAY label on screen, which shows the missions
            // screen is back.
            Pump(() => Engine.LoadedScene == Host.Scenes.Menu && Engine.Screen.Any(e => e.Text == Text(LocalizationKey.Play)));
            ClickIcon(Text(LocalizationKey.MissionFreeFlyShortName).ToUpper());
            ClickPlay();
            Pump(() => GameContent.Instance != null && GameContent.Instance.IsHelicopterInstantiated);
            Assert.IsType<MissionDescriptionTrainingFreeFly>(PlayerFactory.MissionDescription);
            PlayerFactory.GoToMenu();
        }

        [Fact]
        public void TheRescueIsLockedForANewPilotAndOpensOnceTheMissionsBeforeItAreDone()
        {
            ClickIcon(Text(LocalizationKey.Missions).ToUpper());
            ClickIcon(Text(LocalizationKey.MissionSaveShortName).ToUpper());
            // A new pilot sees the lock art on the rescue and gets no button under PLAY, so
            // PlayButton returns null.
            Assert.Contains(Engine.Screen, e => e.Text == "[GUI/Textures/Menu3/MenuMissionLock]");
            Assert.Null(PlayButton());

            Player.CurrentPilot.SetMissionCompleted(new MissionDescriptionTutorial().Key, ComplexityDegree.Normal);
            Player.CurrentPilot.SetMissionCompleted(new MissionDescriptionTrainingFreeFly().Key, ComplexityDegree.Normal);
            // One frame lets the menu redraw with the two completions, after which a PLAY button
            // takes the click.
            Engine.Frame();
            ClickPlay();
            Pump(() => Engine.LoadedScene == Level.AirField.ToString());
            Assert.IsType<MissionDescriptionSave>(PlayerFactory.MissionDescription);
            // The test expects the rescue to start at Easy, even though both earlier missions were
            // recorded at Normal.
            Assert.Equal(ComplexityDegree.Easy, PlayerFactory.MissionDescription.ComplexityDegree);
            PlayerFactory.GoToMenu();
        }

        [Fact]
        public void InstructionsShowTheKeyboardHelpInThePilotsLanguage()
        {
            Profile.ProfileData.Language = Language.Russian;
            Engine.Frame();
            SlideIconsToTheEnd();
            ClickIcon(Text(LocalizationKey.Instructions).ToUpper());

            Assert.Equal(GameDialog.Info, DialogsHelper.CurrentDialog);
            // A line of the Russian keyboard help must appear in a label, which shows the help
            // follows the profile's language.
            Assert.Contains(Engine.Screen, e => e.Kind == "Label" && e.Text.Contains("Стрелка вверх - вперед"));
        }

        [Fact]
        public void ExitQuitsTheGame()
        {
            SlideIconsToTheEnd();
            ClickIcon(Text(LocalizationKey.Quit).ToUpper());

            // The test reads the engine's QuitRequested flag as the effect of the EXIT icon.
            Assert.True(Engine.QuitRequested);
        }

        /// <summary>Clicks the icon with this label: the icons are drawn last, each button after its label.</summary>
        /// <summary>The main menu's right arrow, until the last icons are in view.</summary>
        private static void SlideIconsToTheEnd()
        {
            // Clicks the right arrow twice, each time on the last arrow entry drawn when that
            // click is made.
            for (int i = 0; i < 2; i++)
            {
                Click(Engine.Screen.Last(e => e.Text == "[GUI/Textures/Menu3/MenuRightArrow]").Rect);
            }
        }

        private static void ClickIcon(string label)
        {
            // FindLastIndex takes the last label with exactly this text, then the first button at
            // or after that index is clicked. If the label is absent, the assert fails with the
            // label as its message.
            int index = Engine.Screen.FindLastIndex(e => e.Kind == "Label" && e.Text == label);
            Assert.True(index >= 0, label);
            Click(Engine.Screen.Skip(index).First(e => e.Kind == "Button").Rect);
        }

        /// <summary>The PLAY button under its label, or null when it takes no click.</summary>
        private static GuiEntry PlayButton()
        {
            // Single throws when no entry, or more than one, reads PLAY. The button chosen is the
            // first whose rectangle holds the label's top-left corner.
            Rect label = Engine.Screen.Single(e => e.Text == Text(LocalizationKey.Play)).Rect;
            return Engine.Screen.FirstOrDefault(e => e.Kind == "Button" && e.Rect.Contains(new Vector2(label.x, label.y)));
        }

        private static void ClickPlay()
        {
            // When PlayButton returns null, reading Rect throws, so this is only called where the
            // mission is open.
            Click(PlayButton().Rect);
        }
    }
}
