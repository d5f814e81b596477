using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Single-player games started as the Missions screen starts them, played through the map
    /// scene's HUD, respawn and the mission's complete screen.
    /// </summary>
    public class MissionPlayTests : GameTest
    {
        private readonly PilotData pilot = new PilotData("Ace");

        [Fact]
        public void RescueWonShowsTheCompleteScreenAndPaysTheTotalItShows()
        {
            StartGame(new MissionDescriptionSave());
            int money = pilot.Money;
            int experience = pilot.Experience;

            Trip();
            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.Saved) + ": 4/12");
            ShootDown();
            Assert.Contains(Engine.Screen, e => e.Text == "2");
            Trip();
            Trip();

            // The Air Medal of the first completed mission, then the mission's results.
            Assert.Contains(Engine.Screen, e => e.Text == "Air Medal");
            ClickIcon(Text(LocalizationKey.Next).ToUpper());
            Engine.Frames(60);
            Assert.Contains(Engine.Screen, e => e.Text == "$ 12 000");
            Assert.Contains(Engine.Screen, e => e.Text == "$ -2 000");
            Assert.Contains(Engine.Screen, e => e.Text == "$ 10 000   XP 30 000");
            Assert.Equal(money + 10000, pilot.Money);
            Assert.Equal(experience + 30000, pilot.Experience);

            // The Silver boost offered there adds its 30 % of the pay once bought; the new rank stays shown.
            pilot.Gold = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(UpgradeBonus.Silver);
            Click(Engine.Screen.Last(e => e.Text == "[GUI/Textures/Menu3/BuyBonusInMissionButton]").Rect);
            ClickLabelledButton(Text(LocalizationKey.Ok));
            Assert.Equal(money + 13000, pilot.Money);
            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.NewRankAchieved) + ":");

            // Played again from the start: the experience is given once only.
            ClickIcon(Text(LocalizationKey.Restart).ToUpper());
            Engine.Frames(5);
            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.Saved) + ": 0/12");
            Assert.Equal("3", GuiManager.Instance.LivesText);
            Trip();
            Trip();
            Trip();
            Engine.Frames(60);
            Assert.Contains(Engine.Screen, e => e.Text == "$ 12 000   XP 0");
            Assert.Equal(money + 13000 + 15600, pilot.Money);
            Assert.Equal(experience + 30000, pilot.Experience);
            PlayerFactory.GoToMenu();
        }

        [Fact]
        public void RescueShotDownThreeTimesIsLostAndMissionsLeavesForTheMissionsScreen()
        {
            StartGame(new MissionDescriptionSave());
            int money = pilot.Money;

            ShootDown();
            Assert.Equal(new MissionDescriptionSave().GetRespawnPoint(), Helicopter.MineHelicopter.transform.position);
            ShootDown();
            Helicopter.MineHelicopter.HelicopterInfo.HitPoints = 0;
            Engine.Frame();

            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.Mission) + " " + Text(LocalizationKey.Failed).ToLower());
            Assert.Equal(money, pilot.Money);
            Assert.Empty(pilot.Rewards);
            ClickIcon(Text(LocalizationKey.Missions).ToUpper());
            Engine.Frames(5);
            Assert.Equal(Host.Scenes.Menu, Engine.LoadedScene);
            Assert.Equal(GameDialog.ChooseMission, DialogsHelper.CurrentDialog);
        }

        [Fact]
        public void TutorialLessonsFollowOneAnotherAsTheirKeysAreHeldAndShowOnTheHud()
        {
            StartGame(new MissionDescriptionTutorial(), true);
            string strafe = Text(LocalizationKey.TutorialKeyboardStrafeLeft).Trim();
            Assert.Contains(Engine.Screen, e => e.Text != null && e.Text.StartsWith(strafe));

            Hold("A", 80);
            Assert.Contains(Engine.Screen, e => e.Text != null && e.Text.StartsWith(strafe));
            Hold("D", 80);

            // The evasion lesson: its bot and its countdown (the bot's fire needs the fire path).
            Assert.DoesNotContain(Engine.Screen, e => e.Text != null && e.Text.StartsWith(strafe));
            Assert.Equal(Irrelevant.Assets.Scripts.GUI.LearningMessageType.EvasionBullet, GuiManager.Instance.LearningMessage);
            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.Time) + ": 14");
            Assert.Contains(PlayerFactory.HelicoptersInScene, h => h is HelicopterAI);

            // Strafing through the burst passes it; the rocket stage's volley is paced at one
            // rocket per 0.4 s over its 2 s, so a pilot standing still takes a handful of hits.
            Engine.Frames(400);
            Hold("D", 150);
            Assert.Equal(Irrelevant.Assets.Scripts.GUI.LearningMessageType.EvasionRocket, GuiManager.Instance.LearningMessage);
            int hits = 0;
            Helicopter.MineHelicopter.HelicopterHit += (o, e) => hits++;
            Engine.Frames(30 * 20);
            Assert.InRange(hits, 1, 6);
            PlayerFactory.GoToMenu();
        }

        [Fact]
        public void FreeFlightRoundGoesOnAndEscThenMainMenuLeaves()
        {
            StartGame(new MissionDescriptionTrainingFreeFly(), true);
            Engine.Frames(60);

            Assert.True(GameContent.Instance.PlayersRating.LeftGameTime > 0);
            Assert.Null(GameContent.Instance.RoundResults);
            Assert.Contains(Engine.Screen, e => e.Text == Text(LocalizationKey.Strength) + ": " + GuiManager.Instance.Health);

            Engine.PressKey("Escape");
            Engine.Frame();
            ClickIcon(Text(LocalizationKey.MainMenu).ToUpper());
            Engine.Frames(5);
            Assert.Equal(Host.Scenes.Menu, Engine.LoadedScene);
            Assert.Equal(GameDialog.MainMenu, DialogsHelper.CurrentDialog);
            // The shared dialog kept through the game is the only one; the menu scene's new copy goes.
            Assert.Single(Object.FindObjectsOfType(typeof(MessageGui)));
        }

        private void StartGame(MissionDescriptionBase mission, bool training = false)
        {
            Assets.Scripts.World.Players.Rewards.RewardHelper.ClearRewardsToShow();
            UsePilot(pilot);
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Boot);
            Engine.Frames(100);
            if (training)
            {
                PlayerFactory.LoadTraining(mission);
            }
            else
            {
                PlayerFactory.LoadMission(mission, GameType.Mission);
            }
            Engine.Frames(5);
        }

        /// <summary>Four of the staff taken aboard by the factory and set down at the safe place.</summary>
        private static void Trip()
        {
            foreach (Vector3 place in new[] { MissionSaveMain.FactoryPosition, MissionSaveMain.SafePlacePosition })
            {
                Helicopter.MineHelicopter.transform.position = place + new Vector3(0, 5, 10);
                Engine.Frame();
            }
        }

        /// <summary>The own helicopter's health taken to 0, and its respawn.</summary>
        private static void ShootDown()
        {
            Helicopter.MineHelicopter.HelicopterInfo.HitPoints = 0;
            Engine.Frames((int)(RespawnManager.RespawnDelay / Engine.FrameTime) + 2);
            Assert.False(Helicopter.MineHelicopter.IsRespawnQueued);
        }

        private static void Hold(string key, int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.PressKey(key);
                Engine.Frame();
            }
        }

        /// <summary>A click on the icon drawn under the label given.</summary>
        private static void ClickIcon(string label)
        {
            int index = Engine.Screen.FindIndex(e => e.Text == label);
            Assert.True(index >= 0, label);
            Rect button = Engine.Screen.Skip(index).First(e => e.Kind == "Button").Rect;
            Engine.Click(button.x + button.width / 2, button.y + button.height / 2);
            Engine.Frame();
        }
    }
}
