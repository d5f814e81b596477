using System;
using System.Linq;
using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// The menu driver's part for the shop (GameDialog.Shop), where a new pilot starts: the helicopter
/// models on the icon slider, from the lowest rank and price up; the chosen one shows its name and
/// parameters, and over its icon the button that buys it (with silver, or gold for a gold model,
/// when the pilot has the money and the rank, after a confirmation) or sells back one the pilot
/// has and does not fly alone.
/// </summary>
public partial class GuiMenuManager
{
    /// <summary>
    /// The models the game has data for, as the shop lists them.
    /// </summary>
    private static readonly HelicopterModelType[] ShopModels = ((HelicopterModelType[])Enum.GetValues(typeof(HelicopterModelType)))
        .Where(model => HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(model).HelicopterModelType == model)
        .OrderBy(model => RankHelper.GetMinRankForHelicopter(model))
        .ThenBy(model => HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(model).CostInSilver)
        .ToArray();

    private HelicopterModelType shopModel;

    partial void AwakeShop()
    {
        shopModel = ProfileHelicopterHelper.HasHelicopter(Profile.Pilot.HelicopterModelType) ? Profile.Pilot.HelicopterModelType : ShopModels[0];
        GuiMenuCommon.SliderForIcons.Reset();
        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    partial void OnGuiShop()
    {
        OnGuiBackOnly();
        GuiMenuCommon.Draw.DrawTitle(LocalizationManager.ToLocalizedString(LocalizationKey.HeliShop));
        GuiMenuCommon.Draw.DrawPlayerStatusBarInfo();
        GuiMenuCommon.Draw.DrawHelicopterName(shopModel);
        DrawHelicopterParameters(shopModel, false);

        GuiMenuCommon.BeginIconSlider(ShopModels.Length);
        for (int i = 0; i < ShopModels.Length; i++)
        {
            HelicopterModelType model = ShopModels[i];
            HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(model);
            Texture picture = MainMenuTextures[GuiMenuTexture.TexturePromoHelicopterModel + (int)model];
            GuiMenuCommon.Draw.DrawIcon(picture, data.ShortName, OnShopModelClick, new object[] { model }, i, ShopModels.Length, model == shopModel, false, true, 1f, true, 0, true, isGold: data.IsGold);
            if (model == shopModel)
            {
                DrawShopBuySellButton(model, data, i);
            }
        }
        GuiMenuCommon.SliderForIcons.EndSlider();
    }

    private static void DrawShopBuySellButton(HelicopterModelType model, HelicopterModelTypeDataBase data, int iconIndex)
    {
        if (!ProfileHelicopterHelper.HasHelicopter(model))
        {
            int money = data.IsGold ? Profile.Pilot.Gold : Profile.Pilot.Money;
            GuiMenuCommon.Draw.DrawDropUpBuySellHelicopter(OnShopBuyClick, model, LocalizationManager.ToLocalizedString(LocalizationKey.Buy), data.Cost, data.IsGold, iconIndex, ShopModels.Length, money >= data.Cost, RankHelper.CanThatRankHaveHelicopter(Profile.Pilot.Rank, model));
        }
        else if (Profile.Pilot.HelicopterModelTypes.Length > 1)
        {
            GuiMenuCommon.Draw.DrawDropUpBuySellHelicopter(OnShopSellClick, model, LocalizationManager.ToLocalizedString(LocalizationKey.Sell), GetSellPrice(data), false, iconIndex, ShopModels.Length, true, true);
        }
    }

    /// <summary>
    /// What a sale pays back, in silver, as Player's sale of a helicopter counts it.
    /// </summary>
    private static int GetSellPrice(HelicopterModelTypeDataBase data)
    {
        return (int)(data.Cost * MoneyHelper.MoneyBackPercentage);
    }

    private void OnShopModelClick(object[] parameters)
    {
        shopModel = (HelicopterModelType)parameters[0];
    }

    private static void OnShopBuyClick(object[] parameters)
    {
        var model = (HelicopterModelType)parameters[0];
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(model);
        string price = MoneyHelper.GetFormattedMoneyString(data.Cost) + " " + LocalizationManager.ToLocalizedString(data.IsGold ? LocalizationKey.Gold : LocalizationKey.Silver);
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.AreYouSureBuyHelicopter), data.FullName, price), true, OnShopBuyConfirmed, parameters);
    }

    /// <summary>
    /// A gold model is paid in gold, any other in silver; the pilot flies the new helicopter.
    /// </summary>
    private static void OnShopBuyConfirmed(object[] parameters)
    {
        var model = (HelicopterModelType)parameters[0];
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(model);
        if (data.IsGold)
        {
            Profile.Pilot.Gold -= data.Cost;
        }

        ProfileHelicopterHelper.BuyHelicopter(model, !data.IsGold, true);
        Profile.SynchronizeWithPlayerPrefs();
        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }

    private static void OnShopSellClick(object[] parameters)
    {
        var model = (HelicopterModelType)parameters[0];
        HelicopterModelTypeDataBase data = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(model);
        string price = MoneyHelper.GetFormattedMoneyString(GetSellPrice(data)) + " " + LocalizationManager.ToLocalizedString(LocalizationKey.Silver);
        AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), LocalizationManager.ToLocalizedString(LocalizationKey.Sell) + " " + data.FullName + " " + LocalizationManager.ToLocalizedString(LocalizationKey.ForInSell) + " " + price + "?", true, OnShopSellConfirmed, parameters);
    }

    /// <summary>
    /// The helicopter is sold with its upgrades (Player sells those of the one flown, so it is
    /// flown first); the pilot then flies his first helicopter.
    /// </summary>
    private static void OnShopSellConfirmed(object[] parameters)
    {
        Player.CurrentPilot.SetCurrentHelicopterModel((HelicopterModelType)parameters[0]);
        Player.CurrentPilot.SellCurrentHelicopterModel();
        GuiMenuCommon.Helicopter.InitializeHelicopter();
    }
}
