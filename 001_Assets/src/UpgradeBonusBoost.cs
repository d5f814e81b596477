/*
 * Describes a boost of one upgrade-bonus kind for the shop and its effects: a localized name and
 * description, a menu icon, a gold price, a length in seconds and a multiplier on earnings. Each
 * of these is chosen by switching on the kind. The duration and the price are both derived from
 * the same periodInDays, which the constructors store as given, without checks.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;

/// <summary>
/// A boost of any kind bought for a number of days (one day, a week or a month) through
/// UpgradeBonusHelper's day / week / month purchases. It has no degree; its price is the kind's
/// price for a day times the days, less a discount for the longer periods.
/// </summary>
public class UpgradeBonusBoost : UpgradeBonusBase
{
    /// <summary>
    /// 86,400 seconds, the factor DurationInSeconds applies to the day count.
    /// </summary>
    private const int SecondsInDay = 60 * 60 * 24;

    private readonly UpgradeBonus upgradeBonus;
    private readonly int periodInDays;

    /// <summary>
    /// Leaves the install time to the base class; the other constructor hands the base a given UTC
    /// install time instead.
    /// </summary>
    public UpgradeBonusBoost(UpgradeBonus upgradeBonus, int periodInDays)
        : base(UpgradeBonusDegree.None)
    {
        this.upgradeBonus = upgradeBonus;
        this.periodInDays = periodInDays;
    }

    public UpgradeBonusBoost(UpgradeBonus upgradeBonus, int periodInDays, DateTime utcTimeInstalled)
        : base(UpgradeBonusDegree.None, utcTimeInstalled)
    {
        this.upgradeBonus = upgradeBonus;
        this.periodInDays = periodInDays;
    }

    public override UpgradeBonus UpgradeBonus
    {
        get { return upgradeBonus; }
    }

    public override int PeriodInDays
    {
        get { return periodInDays; }
    }

    public override int DurationInSeconds
    {
        // Example: a 7-day boost lasts 7 × 86,400 = 604,800 seconds.
        get { return periodInDays * SecondsInDay; }
    }

    public override string Name
    {
        get
        {
            switch (upgradeBonus)
            {
                case UpgradeBonus.Xp:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostXpName);
                case UpgradeBonus.Repair:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRepairName);
                case UpgradeBonus.Shield:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostShieldName);
                case UpgradeBonus.Gesture:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostGestureName);
                case UpgradeBonus.Silver:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostSilverName);
                case UpgradeBonus.Radar:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRadarName);
            }

            // Reached for any kind without a case above. A new UpgradeBonus value therefore needs
            // a case here, in Description and in GetPriceInGoldForOneDay, or these members throw
            // for it.
            throw new NotImplementedException("no name for UpgradeBonus " + upgradeBonus);
        }
    }

    public override string Description
    {
        get
        {
            switch (upgradeBonus)
            {
                case UpgradeBonus.Xp:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostXpDescription);
                case UpgradeBonus.Repair:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRepairDescription);
                case UpgradeBonus.Shield:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostShieldDescription);
                case UpgradeBonus.Gesture:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostGestureDescription);
                case UpgradeBonus.Silver:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostSilverDescription);
                case UpgradeBonus.Radar:
                    return LocalizationManager.ToLocalizedString(LocalizationKey.BoostRadarDescription);
            }

            throw new NotImplementedException("no description for UpgradeBonus " + upgradeBonus);
        }
    }

    /// <summary>
    /// A week costs 5 days, a month 20 days; any other period the days it lasts.
    /// </summary>
    public override int PriceInGold
    {
        get
        {
            int days = periodInDays;
            // Only exactly 7 and 30 days are discounted. For a Shield boost at 15 gold a day: 1
            // day costs 15, 7 days count as 5 and cost 75, and 30 days count as 20 and cost 300.
            // Any other period, such as 14 days, is charged in full, 14 × 15 = 210.
            switch (periodInDays)
            {
                case 7:
                    days = 5;
                    break;
                case 30:
                    days = 20;
                    break;
            }

            return GetPriceInGoldForOneDay() * days;
        }
    }

    public override UnityEngine.Texture Texture
    {
        // The texture key ends with the enum value's name, so Radar reads
        // "GUI/Textures/Menu3/MenuUpgradeIconRadar". Renaming an UpgradeBonus value changes which
        // texture is looked up.
        get { return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIcon" + upgradeBonus]; }
    }

    /// <summary>
    /// The multiplier the boost puts on what it raises (HelicopterBoosts); 1 for the kinds that
    /// raise no earnings.
    /// </summary>
    public override float Value
    {
        get
        {
            switch (upgradeBonus)
            {
                case UpgradeBonus.Xp:
                    return HelicopterBoosts.GetExperiencePercentage(false);
                case UpgradeBonus.Silver:
                    return HelicopterBoosts.GetMoneyPercentage(false);
            }

            // Repair, Shield, Gesture and Radar reach this line, so their multiplier of 1 leaves
            // earnings unchanged.
            return 1;
        }
    }

    /// <summary>
    /// Gold for one day of each kind; PriceInGold multiplies it by the charged days. A kind without
    /// a case throws, so a price is needed before any boost of that kind can be priced.
    /// </summary>
    private int GetPriceInGoldForOneDay()
    {
        switch (upgradeBonus)
        {
            case UpgradeBonus.Xp:
                return 10;
            case UpgradeBonus.Repair:
                return 20;
            case UpgradeBonus.Shield:
                return 15;
            case UpgradeBonus.Gesture:
                return 10;
            case UpgradeBonus.Silver:
                return 10;
            case UpgradeBonus.Radar:
                return 5;
        }

        throw new NotImplementedException("no price for UpgradeBonus " + upgradeBonus);
    }
}
