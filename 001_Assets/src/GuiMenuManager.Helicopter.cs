using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;

/// <summary>
/// The menu driver's part for the hangar (GameDialog.Helicopter, also named Garage): the
/// helicopter the pilot flies with its parameters; the arrows choose another of the pilot's
/// helicopters; the row at the bottom holds the five upgrades, whose next level is bought over the
/// chosen one, and the skins of the helicopter; the top button opens the shop.
/// </summary>
public partial class GuiMenuManager
{
    private static readonly HelicopterUpgradeType[] HangarUpgradeTypes = { HelicopterUpgradeType.Speed, HelicopterUpgradeType.Strength, HelicopterUpgradeType.Bullet, HelicopterUpgradeType.Rocket, HelicopterUpgradeType.AutoAimingRocket };

    private static readonly string[] HangarUpgradeIcons = { GuiMenuTexture.TextureUpgradeControl, GuiMenuTexture.TextureUpgradeArmor, GuiMenuTexture.TextureUpgradeGun, GuiMenuTexture.TextureUpgradeRocket, GuiMenuTexture.TextureUpgradeAutoLock };

    private static readonly LocalizationKey[] HangarUpgradeLabels = { LocalizationKey.Speed, LocalizationKey.Strength, LocalizationKey.Bullet, LocalizationKey.Rocket, LocalizationKey.AutoLock };

    private static readonly LocalizationKey[] ParameterLabels = { LocalizationKey.Speed, LocalizationKey.Strength, LocalizationKey.BulletDamage, LocalizationKey.RocketDamage, LocalizationKey.AutoLockDamage };

    /// <summary>
    /// The icon of the bottom row chosen: an upgrade type by its index, or the skins after them.
    /// </summary>
    private int hangarSelectedIcon;

    partial void AwakeHelicopter()
    {
        hangarSelectedIcon = 0;
        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    partial void OnGuiHelicopter()
    {
        OnGuiBackOnly();
        GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.Hangar));
        GuiMenuCommon.Draw.DrawPlayerStatusBarInfo();
        GuiMenuCommon.Draw.DrawTopRightButton(Consts.MainWindowLeft, Consts.MainWindowTop, LocalizationManager.ToLocalizedString(LocalizationKey.BuyHelicopter), OnHangarShopClick);

        HelicopterModelType[] owned = Profile.Pilot.HelicopterModelTypes;
        if (owned.Length == 0)
        {
            GuiMenuCommon.Draw.DrawTextAtTheTopOfTheScreen(LocalizationManager.ToLocalizedString(LocalizationKey.YouShouldBuyHelicopter), 0, true);
            return;
        }

        HelicopterModelType model = Profile.Pilot.HelicopterModelType;
        GuiMenuCommon.Draw.DrawHelicopterName(model);
        DrawHelicopterParameters(model, true);

        bool isOnlyOne = owned.Length == 1;
        GuiMenuCommon.Draw.DrawArrows(OnHangarArrowClick, new object[] { -1 }, OnHangarArrowClick, new object[] { 1 }, false, ref isOnlyOne, ref isOnlyOne, Consts.LeftArrowLeft, Consts.RightArrowLeft, 300, -1);

        int iconsCount = HangarUpgradeTypes.Length + 1;
        for (int i = 0; i < HangarUpgradeTypes.Length; i++)
        {
            GuiMenuCommon.Draw.DrawIcon(MainMenuTextures[HangarUpgradeIcons[i]], LocalizationManager.ToLocalizedString(HangarUpgradeLabels[i]), OnHangarIconClick, new object[] { i }, i, iconsCount, hangarSelectedIcon == i);
        }
        GuiMenuCommon.Draw.DrawIcon(MainMenuTextures[GuiMenuTexture.TextureSkinIcon], LocalizationManager.ToLocalizedString(LocalizationKey.Skin), OnHangarIconClick, new object[] { HangarUpgradeTypes.Length }, HangarUpgradeTypes.Length, iconsCount, hangarSelectedIcon == HangarUpgradeTypes.Length);

        if (hangarSelectedIcon < HangarUpgradeTypes.Length)
        {
            HelicopterUpgradeType upgradeType = HangarUpgradeTypes[hangarSelectedIcon];
            HelicopterUpgradeLevel level = UpgradeHelper.GetUpgradeLevel(upgradeType);
            if (level < HelicopterUpgradeLevel.Level3)
            {
                int price = MoneyHelper.GetCostOfUpgrade(model, upgradeType, level + 1);
                GuiMenuCommon.Draw.DrawDropUpBuySellUpgrade(OnHangarUpgradeClick, upgradeType, level + 1, LocalizationManager.ToLocalizedString(LocalizationKey.Upgrade), price, false, hangarSelectedIcon, iconsCount, Profile.Pilot.Money >= price);
            }
        }
        else
        {
            DrawHangarSkins(model);
        }
    }

    /// <summary>
    /// The skins the model can wear; the one it wears is marked, each other is put on for its price
    /// in gold (the model's own colours for nothing).
    /// </summary>
    private void DrawHangarSkins(HelicopterModelType model)
    {
        System.Collections.Generic.List<Skin> skins = SkinHelper.GetPossibleSkinList(model);
        Skin installed = Profile.Pilot.Helicopter.SelectedSkin;
        for (int i = 0; i < skins.Count; i++)
        {
            Skin skin = skins[i];
            bool isInstalled = skin == installed;
            string icon = skin == Skin.Default ? GuiMenuTexture.TextureSkinStock : GuiMenuTexture.TextureSkinCustom;
            GuiMenuCommon.Draw.DrawDropUpBuySkin(OnHangarSkinClick, skin, MainMenuTextures[icon], SkinHelper.GetNameForSkin(skin), SkinHelper.GetPriceForSkin(skin), i + 1, skins.Count, true, skin != Skin.Default && !isInstalled, false, isInstalled, isInstalled);
        }
    }

    /// <summary>
    /// The model's parameters, one line each: the model's own value and bar, and with the pilot's
    /// upgrades what they add to it.
    /// </summary>
    private static void DrawHelicopterParameters(HelicopterModelType model, bool withUpgrades)
    {
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(model);
        int[] values = { data.MaxSpeed, data.MaxHitPoints, data.BulletDamage, data.RocketDamage, data.AutoAimingRocketDamage };
        int[] maxValues = { SpeedHelper.MaxValue, HitPointsHelper.MaxValue, BulletHelper.MaxValue, RocketHelper.MaxValue, AutoAimingRocketHelper.MaxValue };
        for (int i = 0; i < values.Length; i++)
        {
            int added = withUpgrades ? GetUpgradeAddition(model, HangarUpgradeTypes[i], UpgradeHelper.GetUpgradeLevel(HangarUpgradeTypes[i])) : 0;
            GuiMenuCommon.Draw.DrawHelicopterParameter(i, LocalizationManager.ToLocalizedString(ParameterLabels[i]), values[i].ToString(), (float)values[i] / maxValues[i], (float)added / maxValues[i], added.ToString());
        }
    }

    private static int GetUpgradeAddition(HelicopterModelType model, HelicopterUpgradeType upgradeType, HelicopterUpgradeLevel level)
    {
        switch (upgradeType)
        {
            case HelicopterUpgradeType.Speed:
                return SpeedHelper.GetAdditionalValueForHelicopterUpgradeLevel(model, level);
            case HelicopterUpgradeType.Strength:
                return HitPointsHelper.GetAdditionalValueForHelicopterUpgradeLevel(model, level);
            case HelicopterUpgradeType.Bullet:
                return BulletHelper.GetAdditionalValueForHelicopterUpgradeLevel(model, level);
            case HelicopterUpgradeType.Rocket:
                return RocketHelper.GetAdditionalValueForHelicopterUpgradeLevel(model, level);
            default:
                return AutoAimingRocketHelper.GetAdditionalValueForHelicopterUpgradeLevel(model, level);
        }
    }

    private void OnHangarIconClick(object[] parameters)
    {
        hangarSelectedIcon = (int)parameters[0];
    }

    private static void OnHangarShopClick(object[] parameters)
    {
        GuiMenuCommon.Click.OnNextDialogClick(GameDialog.Shop, 0f);
    }

    /// <summary>
    /// The pilot flies the helicopter before (-1) or after (1) the one flown, in the order they were
    /// got, the first after the last.
    /// </summary>
    private static void OnHangarArrowClick(object[] parameters)
    {
        HelicopterModelType[] owned = Profile.Pilot.HelicopterModelTypes;
        int index = System.Array.IndexOf(owned, Profile.Pilot.HelicopterModelType);
        Profile.Pilot.HelicopterModelType = owned[(index + (int)parameters[0] + owned.Length) % owned.Length];
        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    private static void OnHangarUpgradeClick(object[] parameters)
    {
        Player.CurrentPilot.BuyHelicopterUpgradeLevelOfType((HelicopterUpgradeType)parameters[0], (HelicopterUpgradeLevel)parameters[1]);
    }

    /// <summary>
    /// The model's own colours are put back for nothing; another skin costs its price in gold, or
    /// the pilot is told he is short of gold.
    /// </summary>
    private static void OnHangarSkinClick(object[] parameters)
    {
        var skin = (Skin)parameters[0];
        var helicopter = Profile.Pilot.Helicopter;
        if (skin == helicopter.SelectedSkin)
        {
            return;
        }

        int price = skin == Skin.Default ? 0 : SkinHelper.GetPriceForSkin(skin);
        if (Profile.Pilot.Gold < price)
        {
            GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, price });
            return;
        }

        Profile.Pilot.Gold -= price;
        helicopter.SelectedSkin = skin;
        Profile.SynchronizeWithPlayerPrefs();
    }
}
