/*
 * Derives hit-point figures for helicopter models from the factory's per-model data. MaxValue
 * scans every model for its fully upgraded total and caches the largest one. The two methods give
 * one model's upgrade bonus for a level, and its base value plus that bonus, with bonuses adding
 * up across levels.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;

public static class HitPointsHelper
{
	#region Private static fields

	/// <summary>
	/// Zero means not yet computed, so if every model's total were zero, the scan would repeat on
	/// each read.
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
				Array helicopterModelTypeList = Enum.GetValues(typeof (HelicopterModelType));
				// An enum value missing from the factory switch gets Md500's data, so it can only
				// repeat Md500's total.
				foreach (HelicopterModelType item in helicopterModelTypeList)
				{
					HelicopterModelTypeDataBase helicopterModelTypeDataInstance = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(item);

					// Fully upgraded total: base 100 with upgrades of 20, 30 and 50 gives 200.
					int value = helicopterModelTypeDataInstance.MaxHitPoints
								+ helicopterModelTypeDataInstance.UpgradeHitPointsLevel1
								+ helicopterModelTypeDataInstance.UpgradeHitPointsLevel2
								+ helicopterModelTypeDataInstance.UpgradeHitPointsLevel3;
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
		int additionalHealtValue;
		HelicopterModelTypeDataBase helicopterModelTypeDataInstance = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

		switch (helicopterUpgradeLevel)
		{
			case HelicopterUpgradeLevel.Level1:
				additionalHealtValue = helicopterModelTypeDataInstance.UpgradeHitPointsLevel1;
				break;
			case HelicopterUpgradeLevel.Level2:
				// Level2 adds the first two upgrades, so with the numbers above it gives 20 + 30 =
				// 50; Level3 adds all three, giving 100.
				additionalHealtValue = helicopterModelTypeDataInstance.UpgradeHitPointsLevel1 + helicopterModelTypeDataInstance.UpgradeHitPointsLevel2;
				break;
			case HelicopterUpgradeLevel.Level3:
				additionalHealtValue = helicopterModelTypeDataInstance.UpgradeHitPointsLevel1 + helicopterModelTypeDataInstance.UpgradeHitPointsLevel2 + helicopterModelTypeDataInstance.UpgradeHitPointsLevel3;
				break;
			// Any other upgrade level adds nothing, leaving the base value alone.
			default:
				additionalHealtValue = 0;
				break;
		}

		return additionalHealtValue;
	}

	/// <summary>
	/// Возвращает значение Hit points для моедли определенного вертолёта с учётом прокачки
	/// Выполняется распределение только для прогрессбара "Strength"
	/// </summary>
	/// <returns>Hit points для моедли определенного вертолёта с учётом прокачки</returns>
	public static int GetHitPointsForHelicopterModelAndHelicopterUpgradeLevelForStrength(HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
	{
		HelicopterModelTypeDataBase helicopterModelTypeDataInstance = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
		int maxValueForHelicopterModel = helicopterModelTypeDataInstance.MaxHitPoints;
		int additionalValueForHelicopterModel = GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);

		// The base is MaxHitPoints, so at Level3 the result equals the total that MaxValue
		// compares.
		return maxValueForHelicopterModel + additionalValueForHelicopterModel;
	}

	#endregion
}
