/// <summary>
/// Upgrade levels of the helicopter the current pilot flies.
/// </summary>
public static class UpgradeHelper
{
    /// <summary>
    /// The highest level of the type among the helicopter's upgrades; WithoutUpgrade when it has none.
    /// </summary>
    public static HelicopterUpgradeLevel GetUpgradeLevel(HelicopterUpgradeType helicopterUpgradeType)
    {
        HelicopterUpgradeLevel result = HelicopterUpgradeLevel.WithoutUpgrade;
        foreach (Assets.Scripts.World.Players.PilotData.UpgradeData upgrade in Profile.Pilot.Helicopter.Upgrades)
        {
            if (upgrade.UpgradeType == helicopterUpgradeType && upgrade.UpgradeLevel > result)
            {
                result = upgrade.UpgradeLevel;
            }
        }
        return result;
    }
}
