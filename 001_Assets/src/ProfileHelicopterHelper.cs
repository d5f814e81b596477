using System;
using System.Linq;

/// <summary>
/// The helicopters of the selected pilot (Profile.Pilot) as the shop screens buy them: whether the
/// pilot owns a model, and adding one, kept in the keys Player reads and writes.
/// </summary>
public static class ProfileHelicopterHelper
{
    public static bool HasHelicopter(HelicopterModelType helicopterModelType)
    {
        return Profile.Pilot.HelicopterModelTypes.Contains(helicopterModelType);
    }

    /// <summary>
    /// Adds the model to the selected pilot. With useMoney its price in silver (Cost) is charged and
    /// nothing is added when the pilot has less; without it the model was paid otherwise (gold, the
    /// store). With makeCurrent the pilot flies it from now on, else he keeps the one he flies.
    /// Every upgrade type of the model is set to upgradeLevel, unless that is WithoutUpgrade.
    /// </summary>
    public static void BuyHelicopter(HelicopterModelType helicopterModelType, bool useMoney, bool makeCurrent, HelicopterUpgradeLevel upgradeLevel = HelicopterUpgradeLevel.WithoutUpgrade)
    {
        var pilot = Profile.Pilot;
        if (useMoney)
        {
            int cost = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).Cost;
            if (pilot.Money < cost)
            {
                return;
            }

            pilot.Money -= cost;
        }

        bool hadHelicopter = pilot.HelicopterModelTypes.Length > 0;
        HelicopterModelType flown = pilot.HelicopterModelType;
        Player.AllPilots.AddHelicopterForPilot(pilot.Name, helicopterModelType);
        if (!makeCurrent && hadHelicopter)
        {
            pilot.HelicopterModelType = flown;
        }

        if (upgradeLevel != HelicopterUpgradeLevel.WithoutUpgrade)
        {
            foreach (HelicopterUpgradeType upgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
            {
                Player.AllPilots.AddUpgrade(pilot.Name, helicopterModelType, upgradeType, upgradeLevel);
            }
        }
    }
}
