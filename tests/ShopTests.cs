using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.World.Players.PilotData;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The shop and the hangar (GuiMenuManager.Shop.cs, .Helicopter.cs) in the menu scene, played with the mouse.</summary>
    public class ShopTests : GameTest
    {
        private const string DropUp = "[GUI/Textures/Menu3/MenuDropUpButtonCenter]";

        public ShopTests()
        {
            AlertHelper.Notifications.Clear();
            Host.Scenes.Register();
            Engine.LoadScene(Host.Scenes.Menu);
            Engine.Frames(20);
        }

        [Fact]
        public void ANewPilotBuysWhatHeCanPayAndHisRankAllowsAndSellsOneBack()
        {
            // The main menu sends a player with no pilot to the profile; the new pilot lands on the shop.
            ClickIcon("[GUI/Textures/Menu3/MenuIconHangar]");
            Engine.Type("Ace");
            Engine.Frames(2);
            ClickNearTopLeft(Engine.Screen.Last(e => e.Kind == "Box" && e.Text == LocalizationManager.ToLocalizedString(LocalizationKey.Ok)).Rect);
            Assert.Equal(GameDialog.Shop, DialogsHelper.CurrentDialog);
            PilotData pilot = Profile.Pilot;

            // 95 000 of the 100 000 silver a pilot starts with, asked first.
            Buy(HelicopterModelType.Md500);
            Assert.Equal(5000, pilot.Money);
            Assert.Equal(new[] { HelicopterModelType.Md500 }, pilot.HelicopterModelTypes);
            Assert.Equal(HelicopterModelType.Md500, pilot.HelicopterModelType);

            // A Corporal's helicopter is refused to a recruit, one of 99 000 to the pilot's 5 000: where the
            // store takes payments, the OK of that message leads to the purchase screen.
            StoreKitBinding.PaymentsEnabled = true;
            ChooseAndClickDropUp(HelicopterModelType.Mi8);
            Assert.Contains(AlertHelper.Notifications, n => n.Contains(RankHelper.GetRankString(Rank.Corporal)));
            ChooseAndClickDropUp(HelicopterModelType.Uh1);
            Assert.StartsWith(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnough), LocalizationManager.ToLocalizedString(LocalizationKey.Silver)), AlertHelper.CurrentAlert.Text);
            ClickButtonOf(LocalizationManager.ToLocalizedString(LocalizationKey.Ok));
            Assert.Equal(GameDialog.Purchase, DialogsHelper.CurrentDialog);
            Assert.Equal(new[] { HelicopterModelType.Md500 }, pilot.HelicopterModelTypes);
            Assert.Equal(5000, pilot.Money);

            // Back in the shop with money earned: the Uh-1 is bought, and the Md500 sold back for half its price.
            ClickButtonOf(LocalizationManager.ToLocalizedString(LocalizationKey.Back).ToUpper());
            Assert.Equal(GameDialog.Shop, DialogsHelper.CurrentDialog);
            pilot.Money = 100000;
            Buy(HelicopterModelType.Uh1);
            Assert.Equal(1000, pilot.Money);
            ChooseAndClickDropUp(HelicopterModelType.Md500);
            ClickButtonOf(LocalizationManager.ToLocalizedString(LocalizationKey.Ok));
            Assert.Equal(1000 + 47500, pilot.Money);
            Assert.Equal(new[] { HelicopterModelType.Uh1 }, pilot.HelicopterModelTypes);
        }

        [Fact]
        public void TheHangarFliesAnotherOfThePilotsHelicoptersAndItsParametersRiseWithAnUpgrade()
        {
            PilotData pilot = HangarPilot(HelicopterModelType.Md500, HelicopterModelType.Uh1);
            Assert.Equal(HelicopterModelType.Uh1, pilot.HelicopterModelType);

            // The arrow goes on from the last helicopter to the first.
            ClickTexture("[GUI/Textures/Menu3/MenuRightArrow]");
            Assert.Equal(HelicopterModelType.Md500, pilot.HelicopterModelType);
            Assert.Contains(Engine.Screen, e => e.Text == HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(HelicopterModelType.Md500).FullName);
            Assert.DoesNotContain(Engine.Screen, e => e.Text == " +5");

            // Speed is the upgrade chosen first: its first level costs a tenth of the price, and adds 5.
            ClickTexture(DropUp);
            Assert.Equal(100000 - 9500, pilot.Money);
            Assert.Equal(HelicopterUpgradeLevel.Level1, UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Speed));
            int speed = Engine.Screen.FindIndex(e => e.Text == LocalizationManager.ToLocalizedString(LocalizationKey.Speed));
            Assert.Equal(new[] { "230", " +5" }, Engine.Screen.Skip(speed + 1).Where(e => e.Kind == "Label").Take(2).Select(e => e.Text));

            // The money on the status bar opens the purchase screen.
            ClickTexture("[GUI/Textures/Menu3/MenuSilverBig]");
            Assert.Equal(GameDialog.Purchase, DialogsHelper.CurrentDialog);
        }

        [Fact]
        public void ASkinIsPutOnForItsGoldAndTheModelsOwnColoursForNothing()
        {
            PilotData pilot = HangarPilot(HelicopterModelType.Ah64);
            pilot.Gold = 1;

            ClickIcon("[GUI/Textures/Menu3/MenuIconSkin]");
            // The last skin's tile stands over the SKIN icon, the others to its left.
            Assert.Equal(Engine.Screen.Last(e => e.Text == "[GUI/Textures/Menu3/MenuIconSkin]").Rect.x, Engine.Screen.Last(e => e.Text == "[GUI/Textures/Menu3/MenuDropUpButtonNo]").Rect.x);
            ClickTexture("[GUI/Textures/Menu3/MenuDropUpButtonNo]", 1);
            Assert.Equal(Skin.Ah64Sand, pilot.Helicopter.SelectedSkin);
            Assert.Equal(0, pilot.Gold);

            ClickTexture("[GUI/Textures/Menu3/MenuDropUpButtonNo]", 0);
            Assert.Equal(Skin.Default, pilot.Helicopter.SelectedSkin);
            ClickTexture("[GUI/Textures/Menu3/MenuDropUpButtonNo]", 1);
            Assert.Equal(Skin.Default, pilot.Helicopter.SelectedSkin);
            Assert.True(AlertHelper.IsActive);
        }

        /// <summary>A pilot with the helicopters, on the hangar opened from the main menu.</summary>
        private static PilotData HangarPilot(params HelicopterModelType[] models)
        {
            Assert.True(PilotHelper.CreateNewPilot("Ace"));
            foreach (HelicopterModelType model in models)
            {
                ProfileHelicopterHelper.BuyHelicopter(model, false, true);
            }
            ClickIcon("[GUI/Textures/Menu3/MenuIconHangar]");
            Assert.Equal(GameDialog.Helicopter, DialogsHelper.CurrentDialog);
            return Profile.Pilot;
        }

        /// <summary>The model's icon on the shop's slider, then the button over it, then the question's OK.</summary>
        private static void Buy(HelicopterModelType model)
        {
            ChooseAndClickDropUp(model);
            Assert.Contains(HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(model).FullName, AlertHelper.CurrentAlert.Text);
            ClickButtonOf(LocalizationManager.ToLocalizedString(LocalizationKey.Ok));
        }

        private static void ChooseAndClickDropUp(HelicopterModelType model)
        {
            ClickIcon("[GUI/Textures/Menu3/MenuHelicopterActionModel" + (int)model + "]");
            ClickTexture(DropUp);
        }

        /// <summary>The button of an icon, drawn after its picture.</summary>
        private static void ClickIcon(string text)
        {
            ClickNearTopLeft(Engine.Screen.SkipWhile(e => e.Text != text).First(e => e.Kind == "Button").Rect);
        }

        private static void ClickTexture(string text, int index = 0)
        {
            ClickNearTopLeft(Engine.Screen.Where(e => e.Kind == "Texture" && e.Text == text).ElementAt(index).Rect);
        }

        /// <summary>The button drawn just before the last label with the text.</summary>
        private static void ClickButtonOf(string label)
        {
            int index = Engine.Screen.FindLastIndex(e => e.Kind == "Label" && e.Text == label);
            ClickNearTopLeft(Engine.Screen.Take(index).Last(e => e.Kind == "Button").Rect);
        }

        /// <summary>A click near the top left corner (the drop-ups stand over the icons), then frames.</summary>
        private static void ClickNearTopLeft(Rect rect)
        {
            Engine.Click(rect.x + rect.width / 4, rect.y + rect.height / 4);
            Engine.Frames(20);
        }
    }
}
