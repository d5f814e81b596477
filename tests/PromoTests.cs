/*
 * Drives the purchase screen's promo tab end to end: an offer goes into the backend with a price
 * of 10 gold, an expiry 30 hours ahead and a Speed boost. The menu scene is then loaded with the
 * purchase dialog opened on a timer, and the test clicks through it. It checks the offer's text
 * and countdown, the refusal while gold is short, and the purchase once the question is confirmed.
 * Click finds the latest drawn entry with a texture name, clicks its centre and runs 20 frames, so
 * the GUI has reacted before the next assertion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The purchase screen's Promo tab (GuiMenuPromotion) over the promo list of the services stand-in.</summary>
    public class PromoTests : ServicesTest
    {
        [Fact]
        public void AnOfferShowsItsTextAndSellsItsHelicopterWithItsUpgradesForGoldEnough()
        {
            // Enum values go in as ints, and the expiry lies 30 hours ahead, so the countdown
            // reads 29:59 once a few seconds have passed.
            services.Backend.AddOffer(new Dictionary<string, object>
            {
                { "HelicopterModelType", (int)HelicopterModelType.As332 }, { "Price", 10 }, { "ValidTillDate", DateTime.UtcNow.AddHours(30) },
                { "SettedBoost1", (int)HelicopterUpgradeType.Speed }, { "TextEn", "Puma deal" }
            });
            // The price is 10 gold and the pilot has 9, one short, so the first buy must be
            // refused.
            var pilot = UsePilot(new PilotData("Ace") { Gold = 9 });
            StoreKitBinding.PaymentsEnabled = true;
            new GameObject("Network").AddComponent<NetworkManager>();
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Menu);
            GuiMenuPurchase.CurrentTab = GuiMenuPurchase.Tab.Shop;
            // The Shop tab is set before the dialog opens; the promo list itself is reached with
            // the left shop button clicked below.
            GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Purchase, 0.5f);
            Engine.Frames(20);

            Click("[GUI/Textures/Menu3/MenuButtonShopLeftLight]");
            // Frames run until the offer's text is drawn, because the offer list can arrive some
            // frames after the tab opens.
            Pump(() => Engine.Screen.Any(e => e.Text == "Puma deal"));
            // The clock counts the whole hours left, days included.
            Assert.Contains(Engine.Screen, e => e.Text != null && e.Text.StartsWith("29:59:"));

            // Short of gold: told so, nothing taken.
            Click("[GUI/Textures/Menu3/MenuPromoButton]");
            Assert.Contains(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGold), AlertHelper.Notifications);
            Assert.Equal(9, pilot.Gold);

            // With gold enough, the question's OK buys the helicopter with every level of the offer's upgrade.
            AlertHelper.Notifications.Clear();
            // 15 gold against the price of 10 leaves the 5 asserted below.
            pilot.Gold = 15;
            Click("[GUI/Textures/Menu3/MenuPromoButton]");
            // The buy button only asks the question; gold moves on this OK.
            ClickLabelledButton(LocalizationManager.ToLocalizedString(LocalizationKey.Ok));
            Assert.Equal(5, pilot.Gold);
            Assert.Equal(new[] { HelicopterModelType.As332 }, pilot.HelicopterModelTypes);
            Assert.Equal(HelicopterUpgradeLevel.Level3, UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Speed));
        }

        private static void Click(string texture)
        {
            // Last picks the entry drawn latest, so a texture that appears more than once resolves
            // to the copy drawn last.
            Rect rect = Engine.Screen.Last(e => e.Text == texture).Rect;
            Engine.Click(rect.x + rect.width / 2, rect.y + rect.height / 2);
            Engine.Frames(20);
        }
    }
}
