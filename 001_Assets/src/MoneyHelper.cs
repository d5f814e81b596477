using System.Globalization;
using Assets.Scripts.Localization;

/// <summary>
/// Prices of upgrades, what a sale gives back, the exchange of gold and silver, and money as text.
/// </summary>
public static class MoneyHelper
{
    /// <summary>
    /// Silver for one gold, as the prices of the gold helicopters are kept (Cost).
    /// </summary>
    private const int SilverForOneGold = 10000;

    /// <summary>
    /// Share of the price paid back when a helicopter or an upgrade is sold.
    /// </summary>
    public const float MoneyBackPercentage = 0.5f;

    /// <summary>
    /// Each upgrade level costs a share of the model's price in silver: 10% for the first level,
    /// 20% for the second and 30% for the third; WithoutUpgrade costs nothing.
    /// </summary>
    public static int GetCostOfUpgrade(HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int costInSilver = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).CostInSilver;
        return costInSilver / 10 * (int)helicopterUpgradeLevel;
    }

    /// <summary>
    /// A time with the localized units of the parts asked for, each part holding what the larger
    /// ones leave: 5430 seconds give "1h 30m" with hours and minutes, "90m 30s" with minutes and
    /// seconds.
    /// </summary>
    public static string GetFormattedTimeHourMinutesString(int seconds, bool withHours, bool withMinutes, bool withSeconds)
    {
        var parts = new System.Collections.Generic.List<string>();
        int rest = seconds;
        if (withHours)
        {
            parts.Add(rest / 3600 + LocalizationManager.ToLocalizedString(LocalizationKey.Hours));
            rest %= 3600;
        }
        if (withMinutes)
        {
            parts.Add(rest / 60 + LocalizationManager.ToLocalizedString(LocalizationKey.Minutes));
            rest %= 60;
        }
        if (withSeconds)
        {
            parts.Add(rest + LocalizationManager.ToLocalizedString(LocalizationKey.Seconds));
        }
        return string.Join(" ", parts.ToArray());
    }

    /// <summary>
    /// A time as a clock shows it: 3725 seconds give "1:02:05".
    /// </summary>
    public static string GetFormattedTimeHourMinutesSecondsString(int seconds)
    {
        return string.Format("{0}:{1:00}:{2:00}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
    }

    /// <summary>
    /// What the current pilot paid for the levels of one upgrade type on the helicopter flown.
    /// </summary>
    public static int GetCostOfAllUpgradesForCurrentPilotForUpgradeType(HelicopterUpgradeType helicopterUpgradeType)
    {
        int cost = 0;
        HelicopterUpgradeLevel currentLevel = UpgradeHelper.GetUpgradeLevel(helicopterUpgradeType);
        for (var level = HelicopterUpgradeLevel.Level1; level <= currentLevel; level++)
        {
            cost += GetCostOfUpgrade(Profile.Pilot.HelicopterModelType, helicopterUpgradeType, level);
        }
        return cost;
    }

    public static int GoldToSilverExchange(int gold)
    {
        return gold * SilverForOneGold;
    }

    /// <summary>
    /// Whole gold only: the remainder of silver is dropped.
    /// </summary>
    public static int SilverToGoldExchange(int silver)
    {
        return silver / SilverForOneGold;
    }

    /// <summary>
    /// Money as the one-argument form writes it, after "$ " when withDollarSign: 1234 gives
    /// "$ 1 234", as the silver line of the mission results shows it beside "XP ".
    /// </summary>
    public static string GetFormattedMoneyString(int money, bool withDollarSign)
    {
        return (withDollarSign ? "$ " : string.Empty) + GetFormattedMoneyString(money);
    }

    /// <summary>
    /// Whether the device's store can take a payment; when it cannot, the menus offer no purchase
    /// of silver.
    /// </summary>
    public static bool CanMakePurchase
    {
        get { return StoreKitBinding.CanMakePayments(); }
    }

    /// <summary>
    /// Thousands separated by spaces: 1234567 gives "1 234 567".
    /// </summary>
    public static string GetFormattedMoneyString(int money)
    {
        var format = new NumberFormatInfo { NumberGroupSeparator = " ", NumberDecimalDigits = 0 };
        return money.ToString("N", format);
    }

    /// <summary>
    /// A time in whole hours and minutes with the localized units: 3725 seconds give "1h 2m".
    /// </summary>
    public static string GetFormattedTimeHourMinutesString(int seconds)
    {
        return GetFormattedTimeHourMinutesString(seconds, true, true, false);
    }
}
