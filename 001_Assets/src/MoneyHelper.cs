/// <summary>
/// Prices of upgrades and what a sale gives back.
/// </summary>
public static class MoneyHelper
{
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
}
