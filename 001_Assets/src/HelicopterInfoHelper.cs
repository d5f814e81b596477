/*
 * Builds HelicopterInfo objects for bots and for the player, and picks the model a bot flies. Bot
 * stats start from the model's catalog values and add a random bonus scaled by difficulty. Player
 * stats come from the upgrade helpers at the levels UpgradeHelper reports, with health and speed
 * reduced by wear. Both paths pass the model's ammunition capacities unchanged, and HelicopterInfo
 * then looks up the same catalog entry again for energy. For bots, difficulty is bucketed into
 * tens and each bucket maps to a model on one of two sides.
 */
using System;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using UnityEngine;
using Random = UnityEngine.Random;

public static class HelicopterInfoHelper
{
    public static HelicopterInfo GetHelicopterInfoForBot(Helicopter helicopter, int difficultnessInPercentage)
    {
        HelicopterModelType helicopterModel = helicopter.Model.Type;
        HelicopterModelTypeDataBase helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModel);

        // Unity's integer Random.Range excludes its upper bound, so the +1 makes the full scaled
        // bonus reachable and keeps the range non-empty. A Level3 value of 20 at 75% difficulty
        // gives 20 * 75 / 100 = 15, so the bonus is 0 to 15; at 0% the bonus is always 0.
        // Multiplying before the integer division matters: a value of 7 at 30% gives 210 / 100 =
        // 2, where dividing first would give 0.
        int hitPoints = helicopterModelTypeData.MaxHitPoints + Random.Range(0, HitPointsHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModel, HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
        // Speed and both damage values take independent draws of the same form, so one bot may
        // roll high health and low damage.
        int speed = helicopterModelTypeData.MaxSpeed + Random.Range(0, SpeedHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModel, HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
        int bulletDamage = helicopterModelTypeData.BulletDamage + Random.Range(0, BulletHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModel, HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
        int rocketDamage = helicopterModelTypeData.RocketDamage + Random.Range(0, RocketHelper.GetAdditionalValueForHelicopterUpgradeLevel(helicopterModel, HelicopterUpgradeLevel.Level3) * difficultnessInPercentage / 100 + 1);
        // Auto-aiming rocket damage gets no random bonus and stays at the catalog value at every
        // difficulty.
        int autoAimingRocketDamage = helicopterModelTypeData.AutoAimingRocketDamage;

        HelicopterInfo helicopterInfo = new HelicopterInfo(helicopter, helicopterModel, hitPoints, speed, bulletDamage, rocketDamage, autoAimingRocketDamage, helicopterModelTypeData.MaxBulletCount, helicopterModelTypeData.MaxRocketCount, helicopterModelTypeData.MaxAutoAimingRocketCount);

        return helicopterInfo;
    }

    public static HelicopterInfo GetHelicopterInfoForCurrentPilot(Helicopter helicopter)
    {
        HelicopterModelType helicopterModel = helicopter.Model.Type;
        HelicopterModelTypeDataBase helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModel);

        // The levels are looked up by upgrade type alone, not by the model of the helicopter
        // passed in.
        HelicopterUpgradeLevel bulletUpgradeLevel = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Bullet);
        HelicopterUpgradeLevel rocketUpgradeLevel = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Rocket);
        HelicopterUpgradeLevel autoAimingRocketUpgradeLevel = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.AutoAimingRocket);
        HelicopterUpgradeLevel strengthUpgradeLevel = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Strength);
        HelicopterUpgradeLevel speedUpgradeLevel = UpgradeHelper.GetUpgradeLevel(HelicopterUpgradeType.Speed);

        int hitPoints = HitPointsHelper.GetHitPointsForHelicopterModelAndHelicopterUpgradeLevelForStrength(helicopterModel, strengthUpgradeLevel);
        int speed = SpeedHelper.GetSpeedForHelicopterModelAndHelicopterUpgradeLevelForSpeed(helicopterModel, speedUpgradeLevel);
        int bulletDamage = BulletHelper.GetFullBulletDamageForHelicopterModelAndHelicopterUpgradeLevel(helicopterModel, bulletUpgradeLevel);
        int rocketDamage = RocketHelper.GetFullRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(helicopterModel, rocketUpgradeLevel);
        int autoAimingRocketDamage = AutoAimingRocketHelper.GetFullAutoAimingRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(helicopterModel, autoAimingRocketUpgradeLevel);

        // Wear, like the upgrade levels, comes from the profile rather than from the helicopter
        // argument.
        float wear = Profile.Pilot.Helicopter.Wear;

        // Only health and speed are scaled by wear, rounding up: with wear 0.85, 290 hit points
        // become 247 and a speed of 330 becomes 281. Damage and ammunition are unaffected.
        HelicopterInfo helicopterInfo = new HelicopterInfo(
            helicopter,
            helicopterModel,
            Mathf.CeilToInt(hitPoints * wear),
            Mathf.CeilToInt(speed * wear),
            bulletDamage,
            rocketDamage,
            autoAimingRocketDamage,
            helicopterModelTypeData.MaxBulletCount,
            helicopterModelTypeData.MaxRocketCount,
            helicopterModelTypeData.MaxAutoAimingRocketCount);

        return helicopterInfo;
    }

    public static HelicopterModelType GetHelicopterModelForBot(int difficultnessInPercentage, bool isBotRussian)
    {
        HelicopterModelType helicopterModelType;

        if (isBotRussian)
        {
            // Buckets difficulty by tens, so 0–9% maps to 0 and 100% maps to 10. Buckets with no
            // case, including anything above 9, fall through to Ka58.
            switch (difficultnessInPercentage / 10)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    // Difficulties of 0–59% land here. C# integer division truncates toward zero,
                    // so -1 to -9% also give bucket 0 and Mi24, while -10% and below reach the
                    // default.
                    helicopterModelType = HelicopterModelType.Mi24;
                    break;
                case 6:
                    helicopterModelType = HelicopterModelType.Ka52;
                    break;
                case 7:
                    helicopterModelType = HelicopterModelType.Ka52;
                    break;
                case 8:
                    helicopterModelType = HelicopterModelType.Ka58;
                    break;
                case 9:
                    helicopterModelType = HelicopterModelType.Ka58;
                    break;
                default:
                    helicopterModelType = HelicopterModelType.Ka58;
                    break;
            }
        }
        else
        {
            // Buckets with no case, including 10, fall through to Rah66. 0–49% gives
            // Uh1.
            switch (difficultnessInPercentage / 10)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    helicopterModelType = HelicopterModelType.Uh1;
                    break;
                // 50–59% gives As332, 60–69% Ah64, 70–79% Pah2, and 80% upward Rah66.
                case 5:
                    helicopterModelType = HelicopterModelType.As332;
                    break;
                case 6:
                    helicopterModelType = HelicopterModelType.Ah64;
                    break;
                case 7:
                    helicopterModelType = HelicopterModelType.Pah2;
                    break;
                case 8:
                    helicopterModelType = HelicopterModelType.Rah66;
                    break;
                case 9:
                    helicopterModelType = HelicopterModelType.Rah66;
                    break;
                default:
                    helicopterModelType = HelicopterModelType.Rah66;
                    break;
            }
        }

        return helicopterModelType;
    }

    public static HelicopterModelType GetHelicopterModelForBot(int difficultnessInPercentage)
    {
        // The one-argument overload always picks from the Russian-side list.
        return GetHelicopterModelForBot(difficultnessInPercentage, true);
    }

    public static HelicopterModelType GetHelicopterModelForCurrentPilot()
    {
        // The player's model is read from the profile, not from any helicopter object.
        return Profile.Pilot.HelicopterModelType;
    }
}
