/*
 * Derives speed figures for helicopter models from the factory's per-model data. MaxValue finds
 * the fastest fully upgraded model and caches that value. The methods give a model's cumulative
 * speed bonus for a level, and its base MaxSpeed plus that bonus.
 */
using System;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using UnityUtils.Secure;

public static class SpeedHelper
{
	#region Private static fields

	/// <summary>
	/// Cached maximum, kept in a SecureInt32 and read and written only through Value; 0 means not
	/// yet computed, so a zero result makes the scan repeat.
	/// </summary>
	private static SecureInt32 maxValue = new SecureInt32(0);

	#endregion

	#region Public static properties

	public static int MaxValue
	{
		get
		{
			if (maxValue.Value == 0)
			{
				Array helicopterModelTypeList = Enum.GetValues(typeof (HelicopterModelType));
				foreach (HelicopterModelType item in helicopterModelTypeList)
				{
					HelicopterModelTypeDataBase helicopterModelTypeDataInstance = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(item);

					// Fully upgraded speed: base 50 with upgrades of 4, 6 and 10 gives 70; models
					// not matched in the factory switch reuse Md500's data.
					int value = helicopterModelTypeDataInstance.MaxSpeed
								+ helicopterModelTypeDataInstance.UpgradeSpeedLevel1
								+ helicopterModelTypeDataInstance.UpgradeSpeedLevel2
								+ helicopterModelTypeDataInstance.UpgradeSpeedLevel3;
					if (value > maxValue.Value)
					{
						maxValue.Value = value;
					}
				}
			}

			return maxValue.Value;
		}
	}

	#endregion

	#region Public static methods

	public static int GetAdditionalValueForHelicopterUpgradeLevel(HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
	{
		int additionalSpeedValue;
		HelicopterModelTypeDataBase helicopterModelTypeDataInstance = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);

		switch (helicopterUpgradeLevel)
		{
			case HelicopterUpgradeLevel.Level1:
				additionalSpeedValue = helicopterModelTypeDataInstance.UpgradeSpeedLevel1;
				break;
			case HelicopterUpgradeLevel.Level2:
				// Bonuses accumulate: with the upgrades above, Level2 gives 4 + 6 = 10 and Level3
				// gives 20.
				additionalSpeedValue = helicopterModelTypeDataInstance.UpgradeSpeedLevel1 + helicopterModelTypeDataInstance.UpgradeSpeedLevel2;
				break;
			case HelicopterUpgradeLevel.Level3:
				additionalSpeedValue = helicopterModelTypeDataInstance.UpgradeSpeedLevel1 + helicopterModelTypeDataInstance.UpgradeSpeedLevel2 + helicopterModelTypeDataInstance.UpgradeSpeedLevel3;
				break;
			// Any other upgrade level adds no speed.
			default:
				additionalSpeedValue = 0;
				break;
		}

		return additionalSpeedValue;
	}

	/// <summary>
	/// Возвращает значение Speed для модели определенного вертолёта с учётом прокачки
	/// </summary>
	/// <returns>Speed для моедли определенного вертолёта с учётом прокачки</returns>
	public static int GetSpeedForHelicopterModelAndHelicopterUpgradeLevelForSpeed(HelicopterModelType helicopterModelType, HelicopterUpgradeLevel helicopterUpgradeLevel)
	{
		HelicopterModelTypeDataBase helicopterModelTypeDataInstance = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
		int maxValueForHelicopterModel = helicopterModelTypeDataInstance.MaxSpeed;
		int additionalValueForHelicopterModel = GetAdditionalValueForHelicopterUpgradeLevel(helicopterModelType, helicopterUpgradeLevel);

		// At Level3 this equals the per-model total that MaxValue compares, so the result never
		// exceeds MaxValue.
		return maxValueForHelicopterModel + additionalValueForHelicopterModel;
	}

	#endregion
}
