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
            UsePilot(pilot);
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Menu);
            Engine.Frame();
        }

        [Fact]
        public void ABoostIsBoughtForADayOnlyWithGoldEnoughAndAfterTheConfirmation()
        {
            StoreKitBinding.PaymentsEnabled = true;
            int price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(UpgradeBonus.Xp);
            pilot.Gold = price - 1;

            // On the Boosts tab the first buy button is Xp for one day.
            GuiMenuPurchase.CurrentTab = GuiMenuPurchase.Tab.DownloadApps;
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Purchase, 0.5f);
            Engine.Frames(20);
            Assert.Equal(GameDialog.Purchase, DialogsHelper.CurrentDialog);
            ClickButtonOf(LocalizationManager.ToLocalizedString(LocalizationKey.Boosts), 0.5f);
            Assert.Equal(GuiMenuPurchase.Tab.DownloadApps, GuiMenuPurchase.CurrentTab);

            // The first page holds Xp for a day, a week and a month, then Repair for a day and a week.
            string xp = UpgradeBonusHelper.GetDescriptionForUpgradeBonus(UpgradeBonus.Xp);
            string repair = UpgradeBonusHelper.GetDescriptionForUpgradeBonus(UpgradeBonus.Repair);
            Assert.Equal(new[] { xp, xp, xp, repair, repair }, Engine.Screen.Where(e => e.Text == xp || e.Text == repair).Select(e => e.Text).Take(5));

            // Short of gold: told so, nothing is bought; the click is heard.
            ClickTexture(BuyButton);
            Assert.Contains("Audio: Play AudioSources/Click1", Engine.TakeLog());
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

        [Fact]
        public void OffIosTheScreenExchangesSilverForGoldInWholeStepsOf10000AndNotMoreThanThePilotHas()
        {
            pilot.Money = 100000;
            pilot.Gold = 0;
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Purchase, 0.5f);
            Engine.Frames(20);

            // The slider runs from 10 000 to the pilot's 100 000: 30% along it asks 37 000, which the
            // screen takes down to whole steps of 10 000.
            GuiEntry slider = Engine.Screen.Single(e => e.Kind == "Slider");
            Engine.Click(slider.Rect.x + slider.Rect.width * 0.3f, slider.Rect.y + slider.Rect.height / 2);
            Engine.Frames(20);

            // The alert's Ok comes up over this button in the frame of the click: the click is Confirm's alone.
            string confirmText = LocalizationManager.ToLocalizedString(LocalizationKey.Confirm);
            Rect confirm = Engine.Screen.Last(e => e.Kind == "Label" && e.Text == confirmText).Rect;
            ClickButtonOf(confirmText, 0.5f);
            Assert.True(AlertHelper.IsActive);
            Assert.Contains("30 000", AlertHelper.CurrentAlert.Text);
            Assert.Equal(100000, pilot.Money);
            ClickOk();

            Assert.Equal(70000, pilot.Money);
            Assert.Equal(3, pilot.Gold);

            // Short of the least the slider asks (10 000): Confirm takes no click, nothing is exchanged.
            pilot.Money = 5000;
            Engine.Frames(20);
            Click(confirm);
            Assert.False(AlertHelper.IsActive);
            Assert.Equal(5000, pilot.Money);
            Assert.Equal(3, pilot.Gold);
        }

        private static void ClickTexture(string text)
        {
            GuiEntry entry = Engine.Screen.First(e => e.Kind == "Texture" && e.Text == text);
            Click(entry.Rect);
        }

        /// <summary>The alert's Ok.</summary>
        private static void ClickOk()
        {
            ClickButtonOf(LocalizationManager.ToLocalizedString(LocalizationKey.Ok), 0.5f);
        }

        /// <summary>The button drawn just before the last label with the text, at a share of its width and
        /// height from its top left corner.</summary>
        private static void ClickButtonOf(string label, float at)
        {
            int index = Engine.Screen.FindLastIndex(e => e.Kind == "Label" && e.Text == label);
            Rect rect = Engine.Screen.Take(index).Last(e => e.Kind == "Button").Rect;
            Engine.Click(rect.x + rect.width * at, rect.y + rect.height * at);
            Engine.Frames(20);
        }
    }
}
