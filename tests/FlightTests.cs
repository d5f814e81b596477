using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The free flight as a player starts it: the helicopter flies by the keys, fires its own
    /// ammunition at the bot, and a bot shot down counts a kill.
    /// </summary>
    public class FlightTests : GameTest
    {
        /// <summary>
        /// Set only in the constructor, after the training has spawned its helicopters.
        /// </summary>
        private readonly Helicopter mine;
        private readonly HelicopterAI bot;

        public FlightTests()
        {
            UsePilot(new PilotData("Ace"));
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Boot);
            // The boot runs frame by frame until the menu scene is loaded. The 300-frame cap keeps
            // a boot that never reaches the menu from hanging the test.
            for (int i = 0; i < 300 && Engine.LoadedScene != Host.Scenes.Menu; i++)
            {
                Engine.Frame();
            }
            PlayerFactory.LoadTraining(new MissionDescriptionTrainingFreeFly());
            // A few frames let the free-flight training create its helicopters before they are
            // looked up.
            Engine.Frames(5);
            mine = PlayerFactory.GetMineHelicopter();
            mine.transform.position = Vector3.zero;
            // Single throws unless the training holds exactly one bot.
            bot = PlayerFactory.HelicoptersInScene.OfType<HelicopterAI>().Single();
            // The bot waits 300 ahead on z of the player at the origin, straight in the line of
            // fire.
            bot.SetBotState(HelicopterBotState.Wait);
            bot.transform.position = new Vector3(0f, 0f, 300f);
        }

        public override void Dispose()
        {
            PlayerFactory.GoToMenu();
            base.Dispose();
        }

        [Fact]
        public void ArrowUpFliesAheadWRaisesItAndALockedAxisDoesNotMoveIt()
        {
            Hold("UpArrow", 30);
            // After 30 frames of UpArrow, the distance flown along z must equal MaxSpeed times
            // Helicopter.KilometresPerHour to three decimals, with no climb.
            Assert.Equal(mine.HelicopterInfo.MaxSpeed * Helicopter.KilometresPerHour, mine.transform.position.z, 3);
            Assert.Equal(0f, mine.transform.position.y, 3);

            Hold("W", 30);
            Assert.Equal(mine.HelicopterInfo.MaxVerticalSpeed * Helicopter.KilometresPerHour, mine.transform.position.y, 3);

            // With the horizontal axis locked the position must not change at all, so the
            // comparison is exact.
            mine.ControlAxis.LockAxis(HelicopterControlAxis.AxisLock.HorizontalAxis);
            Vector3 before = mine.transform.position;
            Hold("D", 30);
            Assert.Equal(before, mine.transform.position);
        }

        [Fact]
        public void SpaceFiresAtTheBotAheadItLosesHealthAndTheAmmoFalls()
        {
            float health = bot.HelicopterInfo.HitPoints;
            int bullets = GuiManager.Instance.BulletsCount;

            Hold("Space", 3);
            // The extra frames give shots already fired time to cover the 300 to the bot.
            Engine.Frames(10);

            Assert.True(bot.HelicopterInfo.HitPoints < health);
            Assert.True(GuiManager.Instance.BulletsCount < bullets);
            // The HUD count has to match the helicopter's own ammunition, not merely fall.
            Assert.Equal(mine.HelicopterInfo.Bullets, GuiManager.Instance.BulletsCount);
        }

        [Fact]
        public void ABotShotDownByThePlayerCountsOneKill()
        {
            int experience = Profile.Pilot.Experience;

            // Fire one frame at a time until the bot is down. The 300-frame cap makes a bot that
            // survives fail the assertion below instead of looping.
            for (int i = 0; i < 300 && bot.IsActive; i++)
            {
                Hold("Space", 1);
            }
            // Thirty more frames of fire after the kill, yet the frag count must still be 1.
            Hold("Space", 30);
            Engine.Frames(10);

            Assert.False(bot.IsActive);
            Assert.Equal(1, Profile.Pilot.Helicopter.FragsInSingleplayer);
            Assert.True(Profile.Pilot.Experience > experience);
            Assert.True(Player.CurrentPilot.IsMissionCompleted(PlayerFactory.MissionDescription.Key, PlayerFactory.MissionDescription.ComplexityDegree));
            string killed = LocalizationManager.ToLocalizedString(LocalizationKey.UserKilled);
            // The message is the localized template filled with the pilot named in the constructor
            // and the bot.
            Assert.Contains(string.Format(killed, "Ace", "Bot"), GuiManager.Instance.Messages);
        }

        [Fact]
        public void TheFlightsShotsHitsTimeAndKillStayOnTheProfileAfterARestart()
        {
            // One press each of E and F. The missile and guided accuracies read after the restart
            // are 100% only if these shots hit.
            Hold("E", 1);
            Hold("F", 1);
            for (int i = 0; i < 300 && bot.IsActive; i++)
            {
                Hold("Space", 1);
            }
            Engine.Frames(10);
            PlayerFactory.GoToMenu();

            Restart();
            StartFromBoot();
            ClickLabelledButton(LocalizationManager.ToLocalizedString(LocalizationKey.Profile).ToUpper());
            // A profile value is the screen entry right after its localized label.
            string Value(LocalizationKey key) => Engine.Screen[Engine.Screen.FindIndex(e => e.Text == LocalizationManager.ToLocalizedString(key)) + 1].Text;
            Assert.Equal("1", Value(LocalizationKey.Frags));
            Assert.Equal("100.00%", Value(LocalizationKey.BulletAccuracy));
            Assert.Equal("100.00%", Value(LocalizationKey.MissileAccuracy));
            Assert.Equal("100.00%", Value(LocalizationKey.GuidedAccuracy));
            Assert.True(Profile.Pilot.FlightSeconds > 0);
        }

        [Fact]
        public void ATeachingBotIsHitButNotDamaged()
        {
            // With IsGod set, the hit event must still fire while the hit points stay as they
            // were.
            bot.IsGod = true;
            float health = bot.HelicopterInfo.HitPoints;
            bool hit = false;
            bot.HelicopterHit += (o, e) => hit = true;

            Hold("Space", 3);
            Engine.Frames(10);

            Assert.True(hit);
            Assert.Equal(health, bot.HelicopterInfo.HitPoints);
        }

        [Fact]
        public void ABotFindsThePlayerAndAttacksFiringOnlyWhenItsFireIsUnlocked()
        {
            float health = mine.HelicopterInfo.HitPoints;
            // Placed 1200 ahead and 100 up with both fire axes locked, the bot has to find and
            // close in without hurting the player.
            bot.transform.position = new Vector3(0f, 100f, 1200f);
            bot.ControlAxis.LockAxis(HelicopterControlAxis.AxisLock.FireBulletAxis);
            bot.ControlAxis.LockAxis(HelicopterControlAxis.AxisLock.FireRocketAxis);
            bot.SetBotState(HelicopterBotState.Find);

            Engine.Frames(600);
            Assert.Equal(HelicopterBotState.Attack, bot.BotState);
            Assert.True(Vector3.Distance(bot.transform.position, mine.transform.position) < 500f);
            Assert.Equal(health, mine.HelicopterInfo.HitPoints);

            // Unlocking the axes lets the same bot fire, and 30 frames are enough for the player
            // to lose hit points.
            bot.ControlAxis.UnLockAllAxes();
            Engine.Frames(30);
            Assert.True(mine.HelicopterInfo.HitPoints < health);
        }

        /// <summary>
        /// The key is pressed again before every frame, so it counts as held for exactly the given
        /// number of frames.
        /// </summary>
        private static void Hold(string key, int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Engine.PressKey(key);
                Engine.Frame();
            }
        }
    }
}
