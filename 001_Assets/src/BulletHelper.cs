/*
 * Derives bullet damage from per-model data: a model's base BulletDamage plus the upgrade
 * increments it has reached, where each level adds its own increment on top of those below it.
 * MaxValue scans every HelicopterModelType for its fully upgraded total and caches the largest in
 * a static field.
 */
using System;

using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

public static class BulletHelper
{
    #region Fields

    /// <summary>
    /// Zero marks "not yet computed". A scan that ends at 0 is therefore not kept, and the next
    /// read scans again.
    /// </summary>
    private static int maxValue;

    #endregion

    #region Properties

    public static int MaxValue
    {
        get
        {
            if (maxValue != 0)
            {
                return maxValue;
            }

            // Every enum value is passed to the factory and the result is used without a null
            // check, so each value needs data. If every total were below zero, 0 would be
            // returned.
            foreach (HelicopterModelType value in Enum.GetValues(typeof(HelicopterModelType)))
            {
                var helicopterModelTypeDataBase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(value);
                int maxDamage = helicopterModelTypeDataBase.BulletDamage + helicopterModelTypeDataBase.UpgradeBulletDamageLevel1 + helicopterModelTypeDataBase.UpgradeBulletDamageLevel2
                    + helicopterModelTypeDataBase.UpgradeBulletDamageLevel3;

                if (maxDamage > maxValue)
                {
                    maxValue = maxDamage;
                }
            }

            return maxValue;
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Levels are cumulative: with increments of 1, 2 and 3, Level2 gives 1 + 2 = 3 and Level3
    /// gives 6. Any level without a case adds 0.
    /// </summary>
    public static int GetAdditionalValueForHelicopterUpgradeLevel(HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        int value;

        var helicopterModelTypeDataBase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
        switch (helicopterUpgradeLevel)
        {
            case HelicopterUpgradeLevel.Level1:
                value = helicopterModelTypeDataBase.UpgradeBulletDamageLevel1;
                break;

            case HelicopterUpgradeLevel.Level2:
                value = helicopterModelTypeDataBase.UpgradeBulletDamageLevel1 + helicopterModelTypeDataBase.UpgradeBulletDamageLevel2;
                break;

            case HelicopterUpgradeLevel.Level3:
                value = helicopterModelTypeDataBase.UpgradeBulletDamageLevel1 + helicopterModelTypeDataBase.UpgradeBulletDamageLevel2 + helicopterModelTypeDataBase.UpgradeBulletDamageLevel3;
                break;

            default:
                value = 0;
                break;
        }

        return value;
    }

    /// <summary>
    /// Adds the base damage to the cumulative upgrade sum. At Level3 this equals the per-model
    /// total that MaxValue compares.
    /// </summary>
    public static int GetFullBulletDamageForHelicopterModelAndHelicopterUpgradeLevel(HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
    {
        var helicopterModelTypeDataBase = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

        return helicopterModelTypeDataBase.BulletDamage + GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);
    }

    #endregion
}
