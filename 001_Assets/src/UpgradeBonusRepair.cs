/*
 * Describes the Repair bonus, a tiered bonus that runs for 24 hours from its install time. Price,
 * icon and percent all follow the degree: First, Second and Third cost 20, 30 and 40 gold and give
 * 5, 10 and 20 percent. Any other degree, such as None, gives 0 gold, no icon and 0 percent.
 * Description and Value share one table, so the text always shows the number that Value returns.
 */
using System;
using Assets.Scripts.Localization;

public class UpgradeBonusRepair : UpgradeBonusBase
{
    public UpgradeBonusRepair(UpgradeBonusDegree upgradeBonusDegree) : base(upgradeBonusDegree)
    {
    }

    public UpgradeBonusRepair(UpgradeBonusDegree upgradeBonusDegree, DateTime utcTimeInstalled)
        : base(upgradeBonusDegree, utcTimeInstalled)
    {
    }

    public override UpgradeBonus UpgradeBonus
    {
        get { return UpgradeBonus.Repair; }
    }

    public override int DurationInSeconds
    {
        // 86400 seconds; SecondsLeft and the price credit in UpgradeBonusHelper divide by this.
        get { return 60 * 60 * 24; }
    }

    public override string Name
    {
        get
        {
            return LocalizationManager.ToLocalizedString(LocalizationKey.UpgradeBonusNameRepair);
        }
    }

    public override int PriceInGold
    {
        get
        {
            switch (Degree)
            {
                case UpgradeBonusDegree.First:
                    return 20;
                case UpgradeBonusDegree.Second:
                    return 30;
                case UpgradeBonusDegree.Third:
                    return 40;
            }

            return 0;
        }
    }

    /// <summary>
    /// Each icon is looked up by its path in GuiMenuManager's MainMenuTextures; None and any other
    /// degree give null.
    /// </summary>
    public override UnityEngine.Texture Texture
    {
        get
        {
            switch (Degree)
            {
                case UpgradeBonusDegree.First:
                    return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconShieldRepair1"];
                case UpgradeBonusDegree.Second:
                    return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconShieldRepair2"];
                case UpgradeBonusDegree.Third:
                    return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuUpgradeIconShieldRepair3"];
            }

            return null;
        }
    }

    public override string Description
    {
        get
        {
            // Fills the localized template with the percent number, for example 10 for Second.
            return 
                 string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.UpgradeBonusDescriptionRepair),
                                               GetNumberOfPercentesToIncreaseByDegree(Degree));
        }
    }

    public override float Value
    {
        get { return GetNumberOfPercentesToIncreaseByDegree(Degree); }
    }

    /// <summary>
    /// Whole percent numbers, so Value returns 10 rather than 0.1 for Second.
    /// </summary>
    private static int GetNumberOfPercentesToIncreaseByDegree(UpgradeBonusDegree upgradeBonusDegree)
    {
        switch (upgradeBonusDegree)
        {
            case UpgradeBonusDegree.First:
                return 5;
            case UpgradeBonusDegree.Second:
                return 10;
            case UpgradeBonusDegree.Third:
                return 20;
        }

        return 0;
    }
}
