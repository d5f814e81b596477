using Assets.Scripts.Localization;
using Irrelevant.Assets.Scripts.GuiMenu;

/// <summary>
/// The results screen of a multiplayer round: whether the player shared it on Facebook, and the
/// offer, under the silver or experience line, to buy that boost for one day.
/// </summary>
public static class GuiMenuInGameMultiplayerRoundResult
{
    /// <summary>
    /// Set once the player asked to share the round's result on Facebook.
    /// </summary>
    public static bool ScreenWasSharedOnFacebook { get; set; }

    /// <summary>
    /// objects holds the boost (a boxed UpgradeBonus), what it would have added to this round and
    /// what the round gave. With gold enough the player is asked to confirm the purchase, else told
    /// that gold is short.
    /// </summary>
    public static void OnMultiplayerBuyBonusClick(object[] objects)
    {
        if (objects == null || objects.Length == 0)
        {
            return;
        }

        var upgradeBonus = (UpgradeBonus)objects[0];
        var price = UpgradeBonusHelper.GetPriceInGoldForUpgradeBonusForOneDay(upgradeBonus);

        if (Profile.Pilot.Gold >= price)
        {
            var message = string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToBuyBoostOnOneDayFor), UpgradeBonusHelper.GetNameForUpgradeBonus(upgradeBonus), MoneyHelper.GetFormattedMoneyString(price));
            AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation), message, onClickOk: OnMultiplayerBuyBonusOkClick, parameters: objects);
            return;
        }

        GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, price, false });
    }

    /// <summary>
    /// Buys the boost for one day and adds what it would have given this round: silver to the
    /// money, experience to the experience.
    /// </summary>
    private static void OnMultiplayerBuyBonusOkClick(object[] objects)
    {
        var upgradeBonus = (UpgradeBonus)objects[0];
        var bonusOfThisRound = (int)objects[1];

        UpgradeBonusHelper.BuyUpgradeBonusForOneDay(upgradeBonus, false);

        if (upgradeBonus == UpgradeBonus.Silver)
        {
            Profile.Pilot.Money += bonusOfThisRound;
        }

        if (upgradeBonus == UpgradeBonus.Xp)
        {
            Profile.Pilot.Experience += bonusOfThisRound;
        }
    }
}
