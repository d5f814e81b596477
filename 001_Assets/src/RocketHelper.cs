/*
 * Derives rocket damage figures for helicopter models from the factory's per-model data. MaxValue
 * finds the largest fully upgraded rocket damage across all models and caches it after the first
 * scan. The methods give a model's cumulative upgrade bonus for a level, and its base RocketDamage
 * plus that bonus.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

public static class RocketHelper
{
	#region private static fields

	/// <summary>
	/// Cached maximum; 0 means not computed, so the scan reruns while the result stays 0.
	/// </summary>
	private static int maxValue;

	#endregion

	#region Public static properties

	public static int MaxValue
	{
		get
		{
			if (maxValue == 0)
			{
				Array helicopterModelTypeList = Enum.GetValues(typeof(HelicopterModelType));
				foreach (HelicopterModelType item in helicopterModelTypeList)
				{
					HelicopterModelTypeDataBase helicopterModelTypeDataInstance = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(item);

					// Fully upgraded damage: base 40 with upgrades of 5, 10 and 15 gives 70;
					// models not matched in the factory switch reuse Md500's data.
					int value = helicopterModelTypeDataInstance.RocketDamage
								+ helicopterModelTypeDataInstance.UpgradeRocketDamageLevel1
								+ helicopterModelTypeDataInstance.UpgradeRocketDamageLevel2
								+ helicopterModelTypeDataInstance.UpgradeRocketDamageLevel3;
					if (value > maxValue)
					{
						maxValue = value;
					}
				}
			}

			return maxValue;
		}
	}

	#endregion

	#region Public static methods

	public static int GetAdditionalValueForHelicopterUpgradeLevel(HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
	{
		int additionalValue;
		HelicopterModelTypeDataBase helicopterModelTypeDataInstance = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

		switch (helicopterUpgradeLevel)
		{
			case HelicopterUpgradeLevel.Level1:
				additionalValue = helicopterModelTypeDataInstance.UpgradeRocketDamageLevel1;
				break;
			case HelicopterUpgradeLevel.Level2:
				// Bonuses accumulate: with the upgrades above, Level2 gives 5 + 10 = 15 and Level3
				// gives 30.
				additionalValue = helicopterModelTypeDataInstance.UpgradeRocketDamageLevel1 + helicopterModelTypeDataInstance.UpgradeRocketDamageLevel2;
				break;
			case HelicopterUpgradeLevel.Level3:
				additionalValue = helicopterModelTypeDataInstance.UpgradeRocketDamageLevel1 + helicopterModelTypeDataInstance.UpgradeRocketDamageLevel2 + helicopterModelTypeDataInstance.UpgradeRocketDamageLevel3;
				break;
			// Any other upgrade level contributes nothing.
			default:
				additionalValue = 0;
				break;
		}

		return additionalValue;
	}

	/// <summary>
	/// Возвращает полное значение урона от ракет для определённой модели вертолёта с учётом улучшений
	/// </summary>
	/// <returns>Полное значение урона от ракет для определённой модели вертолёта с учётом улучшений</returns>
	public static int GetFullRocketDamageForHelicopterModelAndHelicopterUpgradeLevel(HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
	{
		HelicopterModelTypeDataBase helicopterModelTypeDataInstance = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
		int maxValueForHelicopterModel = helicopterModelTypeDataInstance.RocketDamage;
		int additionalValueForHelicopterModel = GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);

		// The base plus bonus at Level3 equals the per-model total that MaxValue compares, so this
		// result never exceeds MaxValue.
		return maxValueForHelicopterModel + additionalValueForHelicopterModel;
	}

	#endregion
}
