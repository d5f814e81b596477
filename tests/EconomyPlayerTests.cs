using System;
using System.Linq;
using System.Reflection;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The jobs that run through Player, HelicopterInfoHelper and the boosts.</summary>
    public class EconomyPlayerTests : GameTest
    {
        public EconomyPlayerTests()
        {
            AlertHelper.Notifications.Clear();
        }

        [Fact]
        public void PilotsAreCreatedSelectedAndDeletedThroughPlayerAndSeenThroughProfile()
        {
            Assert.True(Player.AllPilots.AddNewPilot("Ace"));
            Assert.True(Player.AllPilots.AddNewPilot("Bob"));
            Player.AllPilots.SetIndexOfCurrentPilot(1);

            Assert.Equal(new[] { "Bob", "Ace" }, Player.AllPilots.GetPilotsNames());
            Assert.Equal("Ace", Player.CurrentPilot.Name);
            Assert.Equal("Ace", Profile.Pilot.Name);
            Restart();

            Assert.Equal(new[] { "Bob", "Ace" }, Profile.Pilots.Select(p => p.Name));
            Assert.Equal("Ace", Player.CurrentPilot.Name);
            Player.CurrentPilot.Delete();

            Assert.Equal(new[] { "Bob" }, Player.AllPilots.GetPilotsNames());
            Assert.Equal("Bob", Profile.Pilots.Single().Name);
            Assert.Equal("Bob", Profile.Pilot.Name);
        }

        [Fact]
        public void BlankTakenAndBadNamesAreRefusedWithTheirNotification()
        {
            Player.AllPilots.AddNewPilot("Ace");

            Assert.False(Player.AllPilots.AddNewPilot(" \n"));
            Assert.False(Player.AllPilots.AddNewPilot("Ace"));
            Assert.False(Player.AllPilots.AddNewPilot("A,ce"));
            Assert.False(Player.AllPilots.AddNewPilot("A_ce"));

            string cannotContain = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.PilotNameCannotContain), ",");
            Assert.Equal(new[] { LocalizationManager.ToLocalizedString(LocalizationKey.PilotNameEmpty), LocalizationManager.ToLocalizedString(LocalizationKey.PilotNameExists), cannotContain, cannotContain }, AlertHelper.Notifications);
            Assert.Single(Profile.Pilots);
        }

        [Fact]
        public void BoughtUpgradeLevelRaisesTheHelicopterStats()
        {
            Player.AllPilots.AddNewPilot("Ace");
            Player.CurrentPilot.BuyHelicopterModel(HelicopterModelType.Md500);
            Player.CurrentPilot.Money = 100000;
            var helicopter = new GameObject("Md500").AddComponent<Helicopter>();
            helicopter.Model = new HelicopterModel(HelicopterModelType.Md500);
            int baseSpeed = HelicopterInfoHelper.GetHelicopterInfoForCurrentPilot(helicopter).MaxSpeed;

            Player.CurrentPilot.BuyHelicopterUpgradeLevelOfType(HelicopterUpgradeType.Speed, HelicopterUpgradeLevel.Level2);

            Assert.True(HelicopterInfoHelper.GetHelicopterInfoForCurrentPilot(helicopter).MaxSpeed > baseSpeed);
            Assert.Equal(100000 - 19000, Profile.Pilot.Money);
        }

        [Fact]
        public void OwnHelicopterTakesShieldedDamageShowsItOnTheHudAndQueuesRespawnAtZero()
        {
            Player.AllPilots.AddNewPilot("Ace");
            Profile.Pilot.Gold = 100;
            UpgradeBonusHelper.BuyUpgradeBonusForOneDay(UpgradeBonus.Shield, false);
            var hud = new GameObject("Hud").AddComponent<GuiManager>();
            var helicopter = new GameObject("Md500").AddComponent<Helicopter>();
            helicopter.Model = new HelicopterModel(HelicopterModelType.Md500);
            helicopter.IsLocal = true;
            HelicopterInfo info = HelicopterInfoHelper.GetHelicopterInfoForCurrentPilot(helicopter);

            info.SetDamage(100);
            Assert.Equal(info.MaxHitPoints.Value - 70, info.HitPoints, 3);
            Assert.Equal((int)(info.HitPoints + 0.5), hud.Health);
            Assert.False(helicopter.IsRespawnQueued);

            // Low on health, the warning sounds and fades away.
            new GameObject("Audio").AddComponent<AudioSources>();
            CommonGameObject.Instance.AudioListenerObject = new GameObject("Listener");
            info.HitPoints = 10;
            Engine.Frame();
            Assert.True(CommonGameObject.Instance.AudioListenerObject.GetComponent<AudioSource>().volume < 1f);

            info.SetDamage(10000);
            Assert.Equal(0, hud.Health);
            Assert.True(helicopter.IsRespawnQueued);
        }

        [Fact]
        public void BoostsAreBoughtWithGoldForADayAWeekAndAMonthAndMultiplyEarnings()
        {
            Player.AllPilots.AddNewPilot("Ace");
            Profile.Pilot.Gold = 300;

            UpgradeBonusHelper.BuyUpgradeBonusForOneDay(UpgradeBonus.Xp, false);
            UpgradeBonusHelper.BuyUpgradeBonusForOneWeek(UpgradeBonus.Silver, true);
            UpgradeBonusHelper.BuyUpgradeBonusForOneMonth(UpgradeBonus.Repair, false);

            Assert.Equal(300 - 10 - 50, Profile.Pilot.Gold);
            Assert.False(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Repair));
            Profile.Pilot.Gold += 400;
            UpgradeBonusHelper.BuyUpgradeBonusForOneMonth(UpgradeBonus.Repair, false);
            Assert.Equal(240, Profile.Pilot.Gold);
            Restart();

            Assert.True(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Repair));
            Assert.InRange(UpgradeBonusHelper.GetSecondsLeftForUpgradeBonusInstalled(UpgradeBonus.Repair), 30 * 86400 - 60, 30 * 86400);
            Assert.Equal(7, UpgradeBonusHelper.GetAutoBuyPeriod(UpgradeBonus.Silver));
            Profile.Pilot.AddMoneyWithBoost(1000);
            Profile.Pilot.AddExperience(1000);
            Assert.Equal(101300, Profile.Pilot.Money);
            Assert.Equal(1300, Profile.Pilot.Experience);
        }

        [Fact]
        public void RunOutBoostWithAutoBuyIsBoughtAgain()
        {
            Player.AllPilots.AddNewPilot("Ace");
            Profile.Pilot.Gold = 100;
            UpgradeBonusHelper.BuyUpgradeBonusForOneWeek(UpgradeBonus.Silver, true);
            Profile.Pilot.UpgradeBonuses.Clear();
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusBoost(UpgradeBonus.Silver, 7, DateTime.UtcNow.AddDays(-8)));

            Assert.True(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Silver));
            Assert.Equal(0, Profile.Pilot.Gold);
            Assert.False(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp));
        }
    }
}
