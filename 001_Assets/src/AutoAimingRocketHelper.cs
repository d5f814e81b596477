/*
 * Computes auto-aiming rocket damage from the per-model data the factory returns: a base value
 * plus cumulative upgrade bonuses. The full-damage method adds the base value to the bonus
 * method's result. MaxValue scans every model type to find the highest fully upgraded total.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

public static class AutoAimingRocketHelper
{
    /// <summary>
    /// Zero means the maximum has not been computed yet. If every model's total were zero or less,
    /// the scan would run again on each read.
    /// </summary>
    private static int maxValue;

    public static int MaxValue
    {
        get
        {
            if (maxValue == 0)
            {
                foreach (HelicopterModelType helicopterModelType in Enum.GetValues(typeof(HelicopterModelType)))
                {
                    HelicopterModelTypeDataBase dataBase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
                    // Adds the base value and all three upgrade bonuses, which is the damage at
                    // full upgrade; for example, 100 + 10 + 20 + 30 gives 160.
                    int damage = dataBase.AutoAimingRocketDamage + dataBase.UpgradeAutoAimingRocketDamageLevel1 +
                                    dataBase.UpgradeAutoAimingRocketDamageLevel2 + dataBase.UpgradeAutoAimingRocketDamageLevel3;
                    if (damage > maxValue)
                    {
                        maxValue = damage;
                    }
                }
            }

            return maxValue;
        }
    }

    /// <summary>
    /// The bonuses are cumulative: Level2 returns the first two summed and Level3 returns all
    /// three, so bonuses of 10, 20 and 30 give 60 at Level3. Any other level returns 0.
    /// </summary>
    public static int GetAdditionalValueForHelicopterUpgradeLevel(HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int val;
        HelicopterModelTypeDataBase modelTypeDataBase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                val = modelTypeDataBase.UpgradeAutoAimingRocketDamageLevel1;
                break;
            case HelicopterUpgradeLevel.Level2:
                val = modelTypeDataBase.UpgradeAutoAimingRocketDamageLevel1 + modelTypeDataBase.UpgradeAutoAimingRocketDamageLevel2;
                break;
            case HelicopterUpgradeLevel.Level3:
                val = modelTypeDataBase.UpgradeAutoAimingRocketDamageLevel1 + modelTypeDataBase.UpgradeAutoAimingRocketDamageLevel2 + modelTypeDataBase.UpgradeAutoAimingRocketDamageLevel3;
                break;
            default:
                val = 0;
                break;
        }
        
        return val;
    }

    public static int GetFullAutoAimingRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(HelicopterModelType helicopterModelType,
        HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        // The result is the base damage plus the cumulative bonus; for example, base 100 at Level2
        // with bonuses 10 and 20 gives 130.
        HelicopterModelTypeDataBase  modelTypeDataBase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        return (modelTypeDataBase.AutoAimingRocketDamage + GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel));
    }
}
