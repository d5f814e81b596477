using System;
using System.Linq;
using System.Threading;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Services;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>NetworkManager's backend paths over real HTTP to the stand-in server (stubs/Services).</summary>
    public class BackendTests : ServicesTest
    {
        public BackendTests()
        {
            new GameObject("Network").AddComponent<NetworkManager>();
            UsePilot(new PilotData("Ace"));
            Profile.UserId = 7;
        }

        [Fact]
        public void PingSetsInternetAndReadsThePricesThenTheNews()
        {
            services.Backend.Prices = "190,250,0,0,0|372,0,0,0,0|300,100,1,0.99,10";
            services.Backend.News = "Gold -50%";
            PriceManager.QueuePricesReloading();
            GuiMenuTournamentNotification.AkcijaMessage = null;

            PingUntil(() => PriceManager.IsPricesSettedUp);
            Assert.True(NetworkManager.IsInternetAvailable);
            Assert.Equal(250, NetworkManager.BadPing);

            PingUntil(() => GuiMenuTournamentNotification.AkcijaMessage != null);
            Assert.Equal("Gold -50%", GuiMenuTournamentNotification.AkcijaMessage);
        }

        [Fact]
        public void ChatBanAndProfileBanComeWithThePing()
        {
            services.Backend.BlockChat(7);
            NetworkManager.DoCheckChatBanned();
            Pump(() => NetworkManager.IsChatBlocked);

            Assert.False(AlertHelper.IsActive);
            services.Backend.Block(Options.DeviceUniqueId, "cheating");
            PingUntil(() => AlertHelper.IsActive);
            Assert.False(NetworkManager.IsInternetAvailable);
            Assert.Equal(LocalizationManager.ToLocalizedString(LocalizationKey.ProfileBannedMessage), AlertHelper.CurrentAlert.Text);
        }

        [Fact]
        public void ABoostBoughtIsLoggedAndAChatComplaintIsSentAndAnswered()
        {
            int price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(UpgradeBonus.Xp);
            Profile.Pilot.Gold = price;
            UpgradeBonusHelper.BuyUpgradeBonusForOneDay(UpgradeBonus.Xp, true);
            Pump(() => services.Backend.Purchases.Count == 1);
            string[] purchase = services.Backend.Purchases[0].Split('|');
            Assert.Equal(new[] { "Ace", "Xp_1", price.ToString(), "1" }, new[] { purchase[1], purchase[2], purchase[4], purchase[5] });

            int notifications = AlertHelper.Notifications.Count;
            NetworkManager.SendChatComplaint("9", "rude");
            Pump(() => AlertHelper.Notifications.Count > notifications);
            Assert.Equal("9|rude|7", services.Backend.Complaints.Single());
            Assert.Equal(LocalizationManager.ToLocalizedString(LocalizationKey.ChatComplaintSuccess), AlertHelper.Notifications.Last());
        }

        [Fact]
        public void WithNoServerThePingFindsNoInternetAndTheGameRuns()
        {
            PingUntil(() => NetworkManager.IsInternetAvailable);
            services.Dispose();
            PingUntil(() => !NetworkManager.IsInternetAvailable);
            int frame = Time.frameCount;
            Engine.Frames(3);
            Assert.Equal(frame + 3, Time.frameCount);
        }
    }
}
