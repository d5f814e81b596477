using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The purchase screen (GuiMenuPurchase) in the menu scene, played with the mouse.</summary>
    public class PurchaseTests : GameTest
    {
        private const string BuyButton = "[GUI/Textures/Menu3/MenuPromoButton]";

        private readonly PilotData pilot = new PilotData("Ace");

        public PurchaseTests()
        {
            Profile.Pilots.Insert(0, pilot);
            Profile.Pilot = pilot;
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Menu);
            Engine.Frame();
        }

        [Fact]
        public void ABoostIsBoughtForADayOnlyWithGoldEnoughAndAfterTheConfirmation()
        {
            int price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(UpgradeBonus.Xp);
            pilot.Gold = price - 1;

            // On the Boosts tab the first buy button is Xp for one day.
            GuiMenuPurchase.CurrentTab = GuiMenuPurchase.Tab.DownloadApps;
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Purchase, 0.5f);
            Engine.Frames(20);
            Assert.Equal(GameDialog.Purchase, DialogsHelper.CurrentDialog);
            Assert.Equal(GuiMenuPurchase.Tab.DownloadApps, GuiMenuPurchase.CurrentTab);

            // Short of gold: told so, nothing is bought.
            ClickTexture(BuyButton);
            Assert.True(AlertHelper.IsActive);
            Assert.Contains(Engine.Screen, e => e.Text.Contains(LocalizationManager.ToLocalizedString(LocalizationKey.Gold)));
            ClickOk();
            Assert.False(AlertHelper.IsActive);
            Assert.Equal(price - 1, pilot.Gold);
            Assert.False(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp));

            // With gold enough the player is asked first, and only Ok pays.
            pilot.Gold = price + 5;
            ClickTexture(BuyButton);
            Assert.True(AlertHelper.IsActive);
            Assert.Equal(price + 5, pilot.Gold);
            ClickOk();

            Assert.False(AlertHelper.IsActive);
            Assert.Equal(5, pilot.Gold);
            Assert.True(UpgradeBonusHelper.IsUpgradeBonusInstalled(UpgradeBonus.Xp));
            Assert.InRange(UpgradeBonusHelper.GetSecondsLeftForUpgradeBonusInstalled(UpgradeBonus.Xp), 86000, 86400);
        }

        private static void ClickTexture(string text)
        {
            GuiEntry entry = Engine.Screen.First(e => e.Kind == "Texture" && e.Text == text);
            Click(entry.Rect);
        }

        /// <summary>The alert's Ok: the button drawn just before its label.</summary>
        private static void ClickOk()
        {
            string ok = LocalizationManager.ToLocalizedString(LocalizationKey.Ok);
            int label = Engine.Screen.FindLastIndex(e => e.Kind == "Label" && e.Text == ok);
            GuiEntry button = Engine.Screen.Take(label).Last(e => e.Kind == "Button");
            Click(button.Rect);
        }

        /// <summary>A click, then frames enough for the screen's slider to settle after it.</summary>
        private static void Click(Rect rect)
        {
            Engine.Click(rect.x + rect.width / 2, rect.y + rect.height / 2);
            Engine.Frames(20);
        }
    }
}
