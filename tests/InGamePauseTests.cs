using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The pause of a single-player game: Esc shows the options screen over the paused game, and
    /// its Resume button lets the game go on.
    /// </summary>
    public class InGamePauseTests : GameTest
    {
        [Fact]
        public void EscPausesTheFreeFlightWithTheOptionsScreenAndResumeGoesOn()
        {
            UsePilot(new PilotData("Ace"));
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Boot);
            Engine.Frames(100);
            Assert.Equal(Host.Scenes.Menu, Engine.LoadedScene);

            PlayerFactory.LoadTraining(new MissionDescriptionTrainingFreeFly());
            Engine.Frames(5);
            Assert.True(GameContent.Instance.IsHelicopterInstantiated);
            Assert.False(GameContent.Instance.IsPaused);

            Engine.PressKey("Escape");
            Engine.Frame();

            Assert.True(GameContent.Instance.IsPaused);
            string resume = LocalizationManager.ToLocalizedString(LocalizationKey.Resume).ToUpper();
            Assert.Contains(Engine.Screen, e => e.Text == LocalizationManager.ToLocalizedString(LocalizationKey.Options).ToUpper());
            Assert.Contains(Engine.Screen, e => e.Text == LocalizationManager.ToLocalizedString(LocalizationKey.Sound));
            Assert.Contains(Engine.Screen, e => e.Text == resume);

            // Resume's button follows its label.
            int label = Engine.Screen.FindIndex(e => e.Text == resume);
            Rect button = Engine.Screen.Skip(label).First(e => e.Kind == "Button").Rect;
            Engine.Click(button.x + button.width / 2, button.y + button.height / 2);
            Engine.Frames(2);

            Assert.False(GameContent.Instance.IsPaused);
            Assert.DoesNotContain(Engine.Screen, e => e.Text == resume);

            // Back to the menu, so no mission stays loaded after the test.
            PlayerFactory.GoToMenu();
        }
    }
}
