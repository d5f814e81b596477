using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Utils;
using Irrelevant.Assets.Resources.Objects.Helicopters.Scripts;
using Irrelevant.Assets.Scripts.Menu;
using UnityEngine;

public class Player
{
	public static class AllPilots
	{ 
		/// <summary>
		/// Gets the count of all pilots.
		/// </summary>
		/// <value>The count.</value>
		public static int Count
		{
			get
			{
				return Pilots.Count;
			}
		}
		
		public static bool IsSuggestionForRateShowed
		{
			// A missing key reads as 0, meaning the suggestion has not been shown.
			get => PlayerPrefsHelper.GetInt("SuggestionForRate") != 0;
			set => PlayerPrefsHelper.SetInt("SuggestionForRate", value ? 1 : 0);
		}

		public static int LastReadNewsId
		{
			get => PlayerPrefsHelper.GetInt(Keys.LastReadNewsId, 0);
			set => PlayerPrefsHelper.SetInt(Keys.LastReadNewsId, value);
		}

		/// <summary>
		/// Время последней синхронизации аккаунта игрока.
		/// </summary>
		public static string ProfileLastTimeSynchronized
		{
			get => PlayerPrefsHelper.GetString(Keys.ProfileLastTimeSynchronized);
			set => PlayerPrefsHelper.SetString(Keys.ProfileLastTimeSynchronized, value);
		}

		/// <summary>
		/// Adds the helicopter for a named pilot.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="helicopterModelType">Helicopter model type.</param>
		public static void AddHelicopterForPilot(string pilotName, HelicopterModelType helicopterModelType)
		{
			HelicopterManager.SetNewHelicopterModelForPilot(pilotName, helicopterModelType, false);
		}

		/// <summary>
		/// Create a new pilot.
		/// </summary>
		/// <param name="pilotName">New pilot name.</param>
		/// <returns>Success or not.</returns>
		public static bool AddNewPilot(string pilotName)
		{
			return Pilots.AddNewPilot(pilotName);
		}
		
		/// <summary>
		/// Sets the upgrade of a type.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="helicopterModelType">Helicopter model type.</param>
		/// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
		/// <param name="helicopterUpgradeLevel">Helicopter upgrade level.</param>
		public static void AddUpgrade(string pilotName, HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel)
		{
			UpgradeManager.SetHelicopterUpgradeLevelForPilotAndHelicopterAndType(pilotName, helicopterModelType, helicopterUpgradeType, helicopterUpgradeLevel);
		}
		
		/// <summary>
		/// Removes and deletes data for a pilot by index.
		/// </summary>
		/// <param name="index">Index.</param>
		public static void DeletePilotByIndex(int index)
		{
			Pilots.DeletePilotByIndex(index);
		}

		/// <summary>
		/// Gets the experience for a named pilot.
		/// </summary>
		/// <returns>The experience for a named pilot.</returns>
		public static int GetExperienceForPilot(string pilotName)
		{
			return ExperienceHelper.GetExperienceForPilot(pilotName);
		}
		
		/// <summary>
		/// Gets the frags number for a named pilot.
		/// </summary>
		/// <returns>The frags number for a named pilot.</returns>
		public static int GetFragsNumberForPilot(string pilotName)
		{
			return Frag.GetFragForPilot(pilotName);
		}

		/// <summary>
		/// Helper for a pilot.
		/// </summary>
		/// <returns>The helicopter for a pilot.</returns>
		/// <param name="pilotName">Pilot's name.</param>
		public static Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType[] GetHelicoptersForPilot(string pilotName)
		{
			return HelicopterManager.GetHelicopterModelsForPilot(pilotName);
		}

		/// <summary>
		/// Gets the index of pilot.
		/// </summary>
		/// <returns>The index of pilot.</returns>
		/// <param name="pilotName">Pilot name.</param>
		public static int GetIndexOfPilot(string pilotName)
		{
			return Pilots.GetIndexOfPilot(pilotName);
		}

		/// <summary>
		/// Gets the money for a named pilot.
		/// </summary>
		/// <returns>The money for a named pilot.</returns>
		/// <param name="pilotName">Pilot name.</param>
		public static int GetMoneyForPilot(string pilotName)
		{
			return MoneyPrivate.GetMoneyForPilot(pilotName);
		}	
		
		
		/// <summary>
		/// Gets all pilot's names.
		/// </summary>
		/// <returns>Pilot's names.</returns>
		public static string[] GetPilotsNames()
		{
			return Pilots.GetPilotsNames();
		}
		
		/// <summary>
		/// Gets the rank by experience.
		/// </summary>
		/// <returns>The rank by experience.</returns>
		/// <param name="experience">Experience.</param>
		public static Rank GetRankByExperience(int experience)
		{
			return RankHelper.GetRankByExperience(experience);
		}

		/// <summary>
		/// Gets the rank for a named pilot.
		/// </summary>
		/// <returns>The rank for a named pilot.</returns>
		/// <param name="pilotName">Pilot name.</param>
		public static Rank GetRankForPilot(string pilotName)
		{
			return RankHelper.GetRankByExperience(ExperienceHelper.GetExperienceForPilot(pilotName));
		}
		
		/// <summary>
		/// Gets the helicopter upgrade level for a named pilot and helicopter and type.
		/// </summary>
		/// <returns>The upgrade level.</returns>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="helicopterModelType">Helicopter model type.</param>
		/// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
		public static HelicopterUpgradeLevel GetUpgradeLevel(string pilotName, HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType)
		{
			return UpgradeManager.GetHelicopterUpgradeLevelForPilotAndHelicopterAndType(pilotName, helicopterModelType, helicopterUpgradeType);
		}
		
		/// <summary>
		/// Checks if mission is completed for pilot and complexity degree.
		/// </summary>
		/// <returns><c>true</c>, if mission completed for pilot, <c>false</c> otherwise.</returns>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="missionName">Mission name.</param>
		/// <param name="complexityDegree">Complexity degree.</param>
		public static bool IsMissionCompletedForPilot(string pilotName, string missionName, ComplexityDegree complexityDegree)
		{
			return MissionHelper.IsMissionCompletedForPilot(pilotName, missionName, complexityDegree);
		}

		/// <summary>
		/// Remove all data related to upgrades and helicopters.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		public static void RemoveHelicopterInfoForPilot(string pilotName)
		{
			UpgradeManager.RemoveUpgradeInfoForPilot(pilotName);
			HelicopterManager.RemoveHelicopterInfoForPilot(pilotName);
		}

		/// <summary>
		/// Removes the mission info for a named pilot.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		public static void RemoveMissionInfoForPilot(string pilotName)
		{
			MissionHelper.RemoveMissionInfoForPilot(pilotName);
		}

		/// <summary>
		/// Removes all pilot's info.
		/// </summary>
		public static void RemovePilotsInfo()
		{
			Pilots.RemoveAllPilots();
		}

		public static void RemoveUpgradeInfoForPilotForHelicopter(string pilotName, HelicopterModelType helicopterModelType)
		{
			UpgradeManager.RemoveUpgradeInfoForPilotForHelicopter(pilotName, helicopterModelType);
		}

		/// <summary>
		/// Sets the experience for a named pilot.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="value">Experience.</param>
		public static void SetExperienceForPilot(string pilotName, int value)
		{
			ExperienceHelper.SetExperienceForPilot(value, pilotName);
		}
		
		/// <summary>
		/// Sets the frags number for a named pilot.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="value">Frags number.</param>
		public static void SetFragsNumberForPilot(string pilotName, int value)
		{
			Frag.SetFragForPilot(pilotName, value);
		}

		/// <summary>
		/// Sets the index of current pilot.
		/// </summary>
		/// <param name="index">Index.</param>
		public static void SetIndexOfCurrentPilot(int index)
		{
			Pilots.SetIndexOfSelectedPilot(index);
		}

		/// <summary>
		/// Sets the mission completed for pilot and complexity degree.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="missionName">Mission name.</param>
		/// <param name="complexityDegree">Complexity degree.</param>
		public static void SetMissionCompleted(string pilotName, string missionName, ComplexityDegree complexityDegree)
		{
			MissionHelper.SetMissionCompletedForPilot(pilotName, missionName, complexityDegree);
		}

		/// <summary>
		/// Sets the money for a named pilot.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="value">Money.</param>
		public static void SetMoneyForPilot(string pilotName, int value)
		{
			MoneyPrivate.SetMoneyForPilot(value, pilotName);
		}
	
	
	}
	
	public static class CurrentPilot
	{
		/// <summary>
		/// Gets or sets the current helicopter model index for pilot.
		/// </summary>
		/// <value>The current helicopter model index for pilot.</value>
		public static int CurrentHelicopterModelIndex
		{
			get
			{
				return HelicopterManager.GetCurrentHelicopterModelIndexForPilot(Name);
			}
			set
			{
				// Index wraps around. Below 0 it goes to the last model, and past the end it goes
				// to 0. Example: with 3 models, -1 becomes 2 and 3 becomes 0.
				if(value < 0)
				{
					value = HelicopterModelsCount - 1;
				}
				
				if(value > HelicopterModelsCount - 1)
				{
					value = 0;
				}
				HelicopterManager.SetCurrentHelicopterModelIndexForPilot(value, Name);
			}
		}
		
		/// <summary>
		/// Gets or sets the experience.
		/// </summary>
		/// <value>The experience.</value>
		public static int Experience
		{
			get
			{
				return ExperienceHelper.GetExperienceForSelectedPilot();
			}
			set
			{
				// We could not set big experience value.
				if(value > RankHelper.GetMinExperienceForRank(RankHelper.MaxRank))
				{
					value = RankHelper.GetMinExperienceForRank(RankHelper.MaxRank);
				}
				ExperienceHelper.SetExperienceForSelectedPilot(value);
			}
		}

		/// <summary>
		/// Gets or sets the type of the helicopter's model currently using by pilot.
		/// </summary>
		/// <value>The type of the helicopter model.</value>
		public static HelicopterModelType HelicopterModelType
		{
			get
			{			
				return HelicopterManager.GetCurrentHelicopterModelForPilot(Name);
			}
			set 
			{			
				// Only models the pilot owns can become current; any other value is ignored.
				foreach(HelicopterModelType helicopterModel in HelicopterModelsType)
				{			
					if(helicopterModel == value)
					{
						HelicopterManager.SetCurrentHelicopterModelForPilot(Name, value);
					}
				}
			}
		}

		/// <summary>
		/// Gets the helicopter models count.
		/// </summary>
		/// <value>The helicopter models count.</value>
		public static int HelicopterModelsCount
		{
			get
			{
				return HelicopterManager.GetHelicopterModelsForPilot(Name).Length;
			}
		}
		
		/// <summary>
		/// Gets the helicopter models type for pilot.
		/// </summary>
		/// <value>The helicopter models type.</value>
		public static HelicopterModelType[] HelicopterModelsType
		{
			get
			{				
				return HelicopterManager.GetHelicopterModelsForPilot(Name);
			}
		}
		
		/// <summary>
		/// Gets the index of pilot.
		/// </summary>
		/// <value>The index.</value>
		public static int Index
		{
			get
			{
				return Pilots.GetIndexOfSelectedPilot();
			}
		}
		
		/// <summary>
		/// Gets or sets the money.
		/// </summary>
		/// <value>The money.</value>
		public static int Money
		{
			get
			{
				return MoneyPrivate.GetMoneyForSelectedPilot();
			}
			set
			{
				// Money is clamped at 0 and never stored as negative.
				if(value < 0)
				{
					value = 0;
				}
				
				MoneyPrivate.SetMoneyForSelectedPilot(value);
			}
		}
		
		/// <summary>
		/// Gets the name.
		/// </summary>
		/// <value>The name.</value>
		public static string Name
		{
			get
			{
				return Pilots.GetSelectedPilotName;
			}
		}
		
		/// <summary>
		/// Gets the rank.
		/// </summary>
		/// <value>The rank.</value>
		public static Rank Rank
		{
			get
			{
				return RankHelper.GetRankByExperience(Experience);
			}
		}

		/// <summary>
		/// Gets or sets the team.
		/// </summary>
		/// <value>The team.</value>
		public static Team Team
		{
			get
			{
				return TeamManager.GetTeamForPilot(Name);
			}
			set
			{
				TeamManager.SetTeamForPilot(value, Name);
			}
		}	
		
		/// <summary>
		/// Adds the frag.
		/// </summary>
		/// <param name="frag">Frag.</param>
		public static void AddFrag(int frag)
		{
			Frag.AddFragForSelectedPilot(frag);
		}

		/// <summary>
		/// Add new helicopter model for pilot if it has enough money.
		/// </summary>
		/// <param name="helicopterModelType">Helicopter model type.</param>
		public static void BuyHelicopterModel(HelicopterModelType helicopterModelType)
		{
			// Buying needs enough money, a model not yet owned, and a rank allowed to own it.
			if(CanYouBuyHelicopterModel(helicopterModelType))
			{
				HelicopterManager.BuyNewHelicopterModelForCurrentPilot(helicopterModelType);
			}
		}

		/// <summary>
		/// Buys the helicopter upgrade of a type with required level if it has enough money.
		/// </summary>
		/// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
		/// <param name="helicopterUpgradeLevel">Helicopter upgrade level.</param>
		public static void BuyHelicopterUpgradeLevelOfType(HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel)
		{
			UpgradeManager.BuyHelicopterUpgradeForCurrentPilot(helicopterUpgradeLevel, helicopterUpgradeType);
		}
		
		
		/// <summary>
		/// Checks if current pilot can play mission.
		/// </summary>
		/// <returns><c>true</c>, if play mission was caned, <c>false</c> otherwise.</returns>
		/// <param name="missionName">Mission name.</param>
		/// <param name="complexityDegree">Complexity degree.</param>
		public static bool CanPlayMission(string missionName, ComplexityDegree complexityDegree)
		{
			return MissionHelper.CanPlayMission(Name, missionName, complexityDegree);
		}
		
		/// <summary>
		/// Checks if current pilot can you buy helicopter model.
		/// </summary>
		/// <returns><c>true</c>, if you buy helicopter model was caned, <c>false</c> otherwise.</returns>
		/// <param name="helicopterModelType">Helicopter model type.</param>
		/// <param name="checkMoney">If set to <c>true</c> check money.</param>
		public static bool CanYouBuyHelicopterModel(HelicopterModelType helicopterModelType, bool checkMoney = true)
		{
			bool result = true;
			
			if(checkMoney)
			{
				int cost  = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).Cost;
				if (Money < cost)
				{
					result = false;
				} 
			}
			
			foreach(HelicopterModelType helicopterModel in HelicopterModelsType)
			{
				if(helicopterModel == helicopterModelType)
				{
					result = false;
				}
			}
			
			// Rank is checked only when the money and ownership checks have passed.
			if(result)
			{
				result = RankHelper.CanThatRankHaveHelicopter(Rank, helicopterModelType);
			}
			return result;
		}

		/// <summary>
		/// Deletes the current pilot.
		/// </summary>
		public static void Delete()
		{
			Pilots.DeleteSelectedPilot();
		}
		
		/// <summary>
		/// Gets the frags number.
		/// </summary>
		/// <returns>The frags number.</returns>
		public static int GetFragsNumber()
		{
			return Frag.GetFragForSelectedPilot();
		}
		
		/// <summary>
		/// Checks if this pilot has helicopter model by type.
		/// </summary>
		/// <returns><c>true</c>, if helicopter model was hased, <c>false</c> otherwise.</returns>
		/// <param name="helicopterModelType">Helicopter model type.</param>
		public static bool HasHelicopterModel(HelicopterModelType helicopterModelType)
		{
			bool result = false;
			foreach(HelicopterModelType helicopterModelForCurrentPilot in HelicopterModelsType)
			{
				if(helicopterModelType == helicopterModelForCurrentPilot)
				{
					result = true;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Gets the helicopter upgrade level of type.
		/// </summary>
		/// <returns>The helicopter upgrade level of type.</returns>
		/// <param name="helicopterUpgradeType">Helicopter upgrade type.</param>
		public static HelicopterUpgradeLevel HelicopterUpgradeLevelOfType(HelicopterUpgradeType helicopterUpgradeType)
		{
			return UpgradeManager.GetHelicopterUpgradeLevelForPilotAndHelicopterAndType(Name, HelicopterModelType, helicopterUpgradeType);
		}
		
		
		/// <summary>
		/// Determines whether this instance is mission completed for pilot the specified missionName complexityDegree.
		/// </summary>
		/// <returns><c>true</c> if this instance is mission completed for pilot the specified missionName complexityDegree; otherwise, <c>false</c>.</returns>
		/// <param name="missionName">Mission name.</param>
		/// <param name="complexityDegree">Complexity degree.</param>
		public static bool IsMissionCompleted(string missionName, ComplexityDegree complexityDegree)
		{
			return MissionHelper.IsMissionCompletedForPilot(Name, missionName, complexityDegree);
		}
		
		/// <summary>
		/// Determines whether this instance is mission completed at any degree the specified missionName.
		/// </summary>
		/// <returns><c>true</c> if this instance is mission completed at any degree the specified missionName; otherwise, <c>false</c>.</returns>
		/// <param name="missionName">Mission name.</param>
		public static bool IsMissionCompletedAtAnyComplexityDegree(string missionName)
		{
			return 
				MissionHelper.IsMissionCompletedForPilot(Name, missionName, ComplexityDegree.Easy) ||
					MissionHelper.IsMissionCompletedForPilot(Name, missionName, ComplexityDegree.Normal) ||
						MissionHelper.IsMissionCompletedForPilot(Name, missionName, ComplexityDegree.Hard);
		}	
		
		/// <summary>
		/// Sells the current pilot helicopter model unless it is the last one.
		/// </summary>
		public static void SellCurrentHelicopterModel()
		{
			HelicopterManager.SellHelicopterModelForCurrentPilot(HelicopterModelType);
		}

		/// <summary>
		/// Sets the current pilot helicopter model.
		/// </summary>
		/// <param name="helicopterModelType">Helicopter model type.</param>
		public static void SetCurrentHelicopterModel(HelicopterModelType helicopterModelType)
		{
			HelicopterManager.SetCurrentHelicopterModelForPilot(helicopterModelType , Name);
		}

		/// <summary>
		/// Sets the frags number.
		/// </summary>
		/// <param name="frag">Frags number.</param>
		public static void SetFragsNumber(int frag)
		{
			Frag.SetFragForSelectedPilot(frag);
		}	
		
		/// <summary>
		/// Sets the mission completed for pilot the specified missionName complexityDegree.
		/// </summary>
		/// <param name="missionName">Mission name.</param>
		/// <param name="complexityDegree">Complexity degree.</param>
		public static void SetMissionCompleted(string missionName, ComplexityDegree complexityDegree)
		{
			MissionHelper.SetMissionCompletedForPilot(Name, missionName, complexityDegree);
		}
		
	}
	

	public static class Settings
	{
		private static float tempAccelerometerAngle;
		private static float tempAccelerometerHorizontalSensitivity;
		private static float tempAccelerometerVerticalSensitivity;
		private static int tempControlType;
		private static Language tempLanguage;
		private static float tempMusicVolume;
		private static float tempSoundVolume;

		public static float AccelerometerAngle
		{
			get => PlayerPrefsHelper.GetFloat(Keys.AccelerometerAngle, Defaults.AccelerometerAngle);
			set
			{
				// Out-of-range values are ignored without notice. The angle must be in -1..1,
				// sensitivities in 1..8, control type 0 or 1, and volumes in 0..1.
				if(value >= -1 && value <= 1)
				{
					PlayerPrefsHelper.SetFloat(Keys.AccelerometerAngle, value);
				}
			}
		}
		
		public static float AccelerometerHorizontalSensitivity
        {
            get => PlayerPrefsHelper.GetFloat(Keys.AccelerometerHorizontalSensitivity, Defaults.AccelerometerHorizontalSensitivity);
            set
            {
                if (value >= 1 && value <= 8)
                {
                    PlayerPrefsHelper.SetFloat(Keys.AccelerometerHorizontalSensitivity, value);
                }
            }
        }

        public static float AccelerometerVerticalSensitivity
        {
            get => PlayerPrefsHelper.GetFloat(Keys.AccelerometerVerticalSensitivity, Defaults.AccelerometerVerticalSensitivity);
            set
            {
                if (value >= 1 && value <= 8)
                {
                    PlayerPrefsHelper.SetFloat(Keys.AccelerometerVerticalSensitivity, value);
                }
            }
        }

        public static Vector3 Calibration
		{
			get
			{
				float x = 0;
				float y = 0;
				float z = 0;
				// Without a stored calibration, the live accelerometer reading is used, so the
				// default changes from call to call.
				x = PlayerPrefsHelper.GetFloat(Keys.CalibrationX, Input.acceleration.x);
				y = PlayerPrefsHelper.GetFloat(Keys.CalibrationY, Input.acceleration.y);
				z = PlayerPrefsHelper.GetFloat(Keys.CalibrationZ, Input.acceleration.z);

				return new Vector3(x, y, z);
			}
			
			set
			{
				PlayerPrefsHelper.SetFloat(Keys.CalibrationX, value.x);
				PlayerPrefsHelper.SetFloat(Keys.CalibrationY, value.y);
				PlayerPrefsHelper.SetFloat(Keys.CalibrationZ, value.z);
			}
		}
		
		public static int ControlType
		{
			get => PlayerPrefsHelper.GetInt(Keys.ControlType, Defaults.ControlType);
			set
			{
				if (value == 0 || value == 1)
				{
					PlayerPrefsHelper.SetInt(Keys.ControlType, value);
				}
			}
		}
		
		public static Language Language
		{
			get => (Language) PlayerPrefsHelper.GetInt(Keys.Language, (int) Defaults.Language);
			set => PlayerPrefsHelper.SetInt(Keys.Language, (int) value);
		}

		public static float MusicVolume
		{
			// The default here is the sound-volume default, not the music one. Both are 0.5.
			get => PlayerPrefsHelper.GetFloat(Keys.MusicVolume, Defaults.SoundVolume);
			set
			{
				if (value >= 0 && value <= 1)
				{
					PlayerPrefsHelper.SetFloat(Keys.MusicVolume, value);
					// Camera.main must exist when this runs; the null check covers only the
					// AudioSource.
					if (Camera.main.GetComponent<AudioSource>() != null)
					{
						Camera.main.GetComponent<AudioSource>().volume = value;
					}
				}
			}
		}

		public static float SoundVolume
		{
			get => PlayerPrefsHelper.GetFloat(Keys.SoundVolume, Defaults.SoundVolume);
			set
			{
				if (value >= 0 && value <= 1)
				{
					PlayerPrefsHelper.SetFloat(Keys.SoundVolume, value);
					AudioListener.volume = value;
					// Sound playback is disabled only at exactly zero volume.
					AudioManager.CanPlay = value != 0;
				}
			}
		}
		
		/// <summary>
		/// Reverts the current settings to stored.
		/// </summary>
		public static void RestoreCurrentSettings()
		{
			Language = tempLanguage;
			SoundVolume = tempSoundVolume;
			MusicVolume = tempMusicVolume;
			ControlType = tempControlType;
			AccelerometerAngle = tempAccelerometerAngle;
			AccelerometerHorizontalSensitivity = tempAccelerometerHorizontalSensitivity;
			AccelerometerVerticalSensitivity = tempAccelerometerVerticalSensitivity;
		}
		
		/// <summary>
		/// Sets the settings to defaults.
		/// </summary>
		public static void SetDafaults()
		{
			Language = Defaults.Language; 
			SoundVolume = Defaults.SoundVolume;
			MusicVolume = Defaults.MusicVolume;
			ControlType = Defaults.ControlType;
			AccelerometerAngle = Defaults.AccelerometerAngle;
			AccelerometerHorizontalSensitivity = Defaults.AccelerometerHorizontalSensitivity;
			AccelerometerVerticalSensitivity = Defaults.AccelerometerVerticalSensitivity;
		}
		
		/// <summary>
		/// Stores the current settings.
		/// </summary>
		public static void StoreCurrentSettings()
		{
			tempLanguage = Language;
			tempSoundVolume = SoundVolume;
			tempMusicVolume = MusicVolume;
			tempControlType = ControlType;
			tempAccelerometerAngle = AccelerometerAngle;
			tempAccelerometerHorizontalSensitivity = AccelerometerHorizontalSensitivity;
			tempAccelerometerVerticalSensitivity = AccelerometerVerticalSensitivity;
		}
		
		public static class Defaults
		{
			/// <summary>
			/// ControlType and Language are left at their type defaults: 0 and the first enum
			/// value.
			/// </summary>
			public static int ControlType;
			public static Language Language;
			public static float AccelerometerAngle = -0.65f;
			public static float AccelerometerHorizontalSensitivity = 3.5f;
			public static float AccelerometerVerticalSensitivity = 2.5f;
			public static float MusicVolume = 0.5f;
			public static float SoundVolume = 0.5f;

		}
	}
	
	
	#region helpers	
	private static class ExperienceHelper
	{
		private const int DefaultExperience = 0;
		
        public static int GetExperienceForPilot(string pilotName)
		{
			return PlayerPrefsHelper.GetInt(GetKeyForPilotExperience(pilotName), DefaultExperience);
		}
		
        public static int GetExperienceForSelectedPilot()
		{
			return GetExperienceForPilot(Pilots.GetSelectedPilotName);
		}

        public static void RemoveExperienceInfoForPilot(string pilotName)
		{
			PlayerPrefs.DeleteKey(GetKeyForPilotExperience(pilotName));
		}	
	
        public static void SetExperienceForPilot(int experience, string pilotName)
		{
			PlayerPrefsHelper.SetInt(GetKeyForPilotExperience(pilotName), experience);
		}
		
        public static void SetExperienceForSelectedPilot(int experience)
		{
			SetExperienceForPilot(experience, Pilots.GetSelectedPilotName);
		}
		
		private static string GetKeyForPilotExperience(string pilotName)
		{
			return Keys.Experience + pilotName;
		}
	}
	
	private static class Frag
	{
		private static int defaultFrag;
		
        public static void AddFragForSelectedPilot(int frag)
		{
			SetFragForSelectedPilot(GetFragForSelectedPilot() + frag);
		}

        public static int GetFragForPilot(string pilotName)
		{
			return PlayerPrefsHelper.GetInt(GetKeyForPilotFrag(pilotName), defaultFrag);
		}
		
        public static int GetFragForSelectedPilot()
		{
			return GetFragForPilot(Pilots.GetSelectedPilotName);
		}

		public static void RemoveFragInfoForPilot(string pilotName)
		{
			PlayerPrefs.DeleteKey(Keys.FragForPilot + pilotName);
		}
		
        public static void SetFragForPilot(string pilotName, int frag)
		{
			PlayerPrefsHelper.SetInt(GetKeyForPilotFrag(pilotName), frag);
		}

        public static void SetFragForSelectedPilot(int frag)
		{
			SetFragForPilot(Pilots.GetSelectedPilotName, frag);
		}

		private static string GetKeyForPilotFrag(string pilotName)
		{
			return Keys.FragForPilot + pilotName;
		}
	}
	
	private static class HelicopterManager
	{
		public static bool BuyNewHelicopterModelForCurrentPilot(HelicopterModelType helicopterModelType)
		{
			return SetNewHelicopterModelForPilot(CurrentPilot.Name, helicopterModelType);
		}

		public static HelicopterModelType GetCurrentHelicopterModelForPilot(string pilotName)
		{
			// When no current model has been stored, this returns -1 cast to the enum.
			var currentModel = PlayerPrefsHelper.GetInt(GetKeyForCurrentHelicopterForPilot(pilotName), -1);
			return (HelicopterModelType) currentModel;
		}
		
		public static int GetCurrentHelicopterModelIndexForPilot(string pilotName)
		{
			// The index is the position of the current model's id inside the stored list, or -1 if
			// the current model is not in it.
			var currentHelicopterModel = ((int)GetCurrentHelicopterModelForPilot(pilotName)).ToString();
			var currentHelicopterModels = PlayerPrefsHelper.GetString(GetKeyForHelicoptersForPilot(pilotName));
			var currentHelicopterModelsList = currentHelicopterModels.Split(Keys.HelicoptersSeparator.ToCharArray(),StringSplitOptions.RemoveEmptyEntries).ToList();
			var index = currentHelicopterModelsList.IndexOf(currentHelicopterModel);
			return index;
		}

		/// <summary>
		/// Gets the helicopter models stored for a named pilot.
		/// </summary>
		/// <returns>The helicopter models for pilot.</returns>
		/// <param name="pilotName">Pilot name.</param>
		public static HelicopterModelType[] GetHelicopterModelsForPilot(string pilotName)
		{
			// The list is stored as comma-separated integer model ids. Entries that fail to parse
			// are dropped.
			string helicopterModels = PlayerPrefsHelper.GetString(GetKeyForHelicoptersForPilot(pilotName));
			
			string[] helicopterModelsInStrings = helicopterModels.Split(Keys.HelicoptersSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			
			HelicopterModelType[] helicopterModelsInts = new HelicopterModelType[helicopterModelsInStrings.Length];
			int realLength = 0;
			
			foreach(var k in helicopterModelsInStrings)
			{
				int val;
				if(int.TryParse(k, out val))
				{
					helicopterModelsInts[realLength] = (HelicopterModelType)val;
					++realLength;
				}
			}	
			
			// We are corruptred a bit, let's correct it
			if(realLength < helicopterModelsInts.Length)
			{
				Array.Resize(ref helicopterModelsInts, realLength);
				SetHelicopterModelsForPilot(helicopterModelsInts, pilotName);
			}
			
			
			return helicopterModelsInts;
		}
		
		public static void RemoveHelicopterInfoForPilot(string pilotName)
		{
			PlayerPrefs.DeleteKey(GetKeyForHelicoptersForPilot(pilotName));
			PlayerPrefs.DeleteKey(GetKeyForCurrentHelicopterForPilot(pilotName));
		}
		
		public static bool SellHelicopterModelForCurrentPilot(HelicopterModelType helicopterModelType)
		{
			bool result = false;
			// The last remaining helicopter can never be sold.
			if(GetHelicopterModelsForPilot(CurrentPilot.Name).Length > 1)
			{
				result = true;
				// Upgrades are sold before the model is removed, because they apply to
				// CurrentPilot.HelicopterModelType and the removal changes the current model.
				SellAllUpgrades();
				
				var helicopterModelTypeData = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType);
				
				int cost = helicopterModelTypeData.Cost;
				
				// we could get some money back
				CurrentPilot.Money += (int)(cost * MoneyHelper.MoneyBackPercentage);
				RemoveHelicopterModelForPilot(helicopterModelType, CurrentPilot.Name);
			}
			return result;
		}
		
		/// <summary>
		/// Sets the current helicopter model for named pilot.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="helicopterModelType">New helicopter model.</param>
		public static void SetCurrentHelicopterModelForPilot(string pilotName, HelicopterModelType helicopterModelType)
		{
			PlayerPrefsHelper.SetInt(GetKeyForCurrentHelicopterForPilot(pilotName), (int)helicopterModelType);
		}
		
		public static void SetCurrentHelicopterModelForPilot(HelicopterModelType helicopterModelType, string pilotName)
		{
			 PlayerPrefsHelper.SetInt(GetKeyForCurrentHelicopterForPilot(pilotName), (int)helicopterModelType);
		}
		
		public static void SetCurrentHelicopterModelIndexForPilot(int index, string pilotName)
		{
			HelicopterModelType helicopterModelType = GetCurrentHelicopterModelByIndexForPilot(index, pilotName);
			SetCurrentHelicopterModelForPilot(pilotName, helicopterModelType);
		}
			
		public static bool SetNewHelicopterModelForPilot(string pilotName, HelicopterModelType helicopterModelType, bool useMoney = true)
		{
			bool result = false;
			
			int cost = HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).Cost;
			
			// With useMoney false, the model is added free and the money check is skipped. Money
			// is always read and charged from the current pilot, even when pilotName names another
			// pilot.
			if(CurrentPilot.Money >= cost || !useMoney)
			{
				result = true;
				
				if(useMoney)
				{
					CurrentPilot.Money -= cost;
				}
				
				AddHelicopterModelForPilot(helicopterModelType, pilotName);
			}
			
			return result;
		}
		
		private static void AddHelicopterModelForPilot(HelicopterModelType helicopterModelType, string pilotName)
		{
			// Duplicates are never added, but the model still becomes current either way.
			if(!ContainsHelicopterModelForPilot(helicopterModelType, pilotName))
			{
				var helicopterModels = PlayerPrefsHelper.GetString(GetKeyForHelicoptersForPilot(pilotName));
				var helicopterModelsList = helicopterModels.Split(Keys.HelicoptersSeparator.ToCharArray(),StringSplitOptions.RemoveEmptyEntries).ToList();
				helicopterModelsList.Add(((int)helicopterModelType).ToString());
				
				SetHelicopterModelsForPilot(helicopterModelsList.ToArray(), pilotName);
			}
			SetCurrentHelicopterModelForPilot(helicopterModelType, pilotName);
		}
		
		private static bool ContainsHelicopterModelForPilot(HelicopterModelType helicopterModelType, string pilotName)
		{
			bool result = false;
			
			HelicopterModelType[] helicopterModels = GetHelicopterModelsForPilot(pilotName);
			
			foreach(HelicopterModelType k in helicopterModels)
			{
				if(helicopterModelType == k)
				{
					result = true;
					break;
				}
			}
			
			return result;
		}
		
		private static HelicopterModelType GetCurrentHelicopterModelByIndexForPilot(int index, string pilotName)
		{
			HelicopterModelType result;
			string helicopterModels = PlayerPrefsHelper.GetString(GetKeyForHelicoptersForPilot(pilotName));
			List<string> helicopterModelsList = helicopterModels.Split(Keys.HelicoptersSeparator.ToCharArray(),StringSplitOptions.RemoveEmptyEntries).ToList();

			int helicopterModelIntType = -1;
			// A non-numeric entry makes TryParse write 0, not -1. An index outside the list
			// throws.
			int.TryParse(helicopterModelsList[index], out helicopterModelIntType);
			result = (HelicopterModelType) helicopterModelIntType;
			
			return result;
		}
		
		private static string GetKeyForCurrentHelicopterForPilot(string pilotName)
		{
			return Keys.CurrentHelicopterForPilot + pilotName;
		}
		
		private static string GetKeyForHelicoptersForPilot(string pilotName)
		{
			return Keys.HelicoptersForPilot + pilotName;
		}
		
		private static void RemoveHelicopterModelForPilot(HelicopterModelType helicopterModelType, string pilotName)
		{
			bool helicopterRemoved = false;
			
			var helicopterModelInString = ((int)helicopterModelType).ToString();
			var helicopterModels = PlayerPrefsHelper.GetString(GetKeyForHelicoptersForPilot(pilotName));
			List<string> helicopterModelsList = helicopterModels.Split(Keys.HelicoptersSeparator.ToCharArray(),StringSplitOptions.RemoveEmptyEntries).ToList();
			
			for(int k = 0; k < helicopterModelsList.Count; ++k)
			{
				// The Count > 1 guard keeps at least one model. Removing at k without stepping
				// back can skip a duplicate entry that sits right after it.
				if(helicopterModelInString == helicopterModelsList[k] && helicopterModelsList.Count > 1)
				{
					helicopterModelsList.RemoveAt(k);
					helicopterRemoved = true;
				}
			}
			
			if(helicopterRemoved)
			{
				SetHelicopterModelsForPilot(helicopterModelsList.ToArray(), pilotName);
				
				// After a removal, the first remaining model becomes the current one.
				string newHelicopterModelInString = helicopterModelsList[0];
		
				int helicopterModelIntType = -1;
				int.TryParse(newHelicopterModelInString, out helicopterModelIntType);
				
				SetCurrentHelicopterModelForPilot((HelicopterModelType)helicopterModelIntType, pilotName);
			}
		}

		private static void SellAllUpgrades()
		{
			// For each upgrade type, every level from the lowest up to the current one is passed
			// to the sell method, and each call lowers the stored level by one.
			foreach(HelicopterUpgradeType helicopterUpgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
			{ 
				foreach(HelicopterUpgradeLevel helicopterUpgradeLevel in Enum.GetValues(typeof(HelicopterUpgradeLevel)))
				{
					HelicopterUpgradeLevel currentHelicopterUpgradeLevel = CurrentPilot.HelicopterUpgradeLevelOfType(helicopterUpgradeType);
					if(currentHelicopterUpgradeLevel >= helicopterUpgradeLevel)
					{
						UpgradeManager.SellHelicopterUpgradeForCurrentPilot(helicopterUpgradeLevel, helicopterUpgradeType);
					}
				}
			}	
		}
		
		private static void SetHelicopterModelsForPilot(HelicopterModelType[] helicopterModelsType, string pilotName)
		{
			string[] helicopterModelsInStrings = new string[helicopterModelsType.Length];
			
			for(int k = 0; k < helicopterModelsType.Length; ++k)
			{
				helicopterModelsInStrings[k] = ((int)helicopterModelsType[k]).ToString();
			}
			
			string convensatedString = string.Join(Keys.HelicoptersSeparator, helicopterModelsInStrings);
			
			PlayerPrefsHelper.SetString(GetKeyForHelicoptersForPilot(pilotName), convensatedString);
		}
		
		private static void SetHelicopterModelsForPilot(string[] helicopterModelsInStrings, string pilotName)
		{
			string convensatedString = string.Join(Keys.HelicoptersSeparator, helicopterModelsInStrings);
			PlayerPrefsHelper.SetString(GetKeyForHelicoptersForPilot(pilotName), convensatedString);		
		}
	}
	
	private static class MissionHelper
	{
		private const int MissionCompleted = 1;
		
		/// <summary>
		/// Determines whether this instance is can play mission for pilot the specified pilotName missionName complexityDegree.
		/// </summary>
		/// <returns><c>true</c> if this instance is can play mission for pilot the specified pilotName missionName complexityDegree; otherwise, <c>false</c>.</returns>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="missionName">Mission name.</param>
		/// <param name="complexityDegree">Complexity degree.</param>
		public static bool CanPlayMission(string pilotName, string missionName, ComplexityDegree complexityDegree)
		{
			bool result = true;
			
			// Starts at 2 because index i-1 must be a playable earlier mission. Missions at index
			// 0 and 1, and names not in the list, stay playable at every degree.
			for(int i = 2; i < GuiMenuChooseMission.AllMissions.Count; ++i)
			{
				if(GuiMenuChooseMission.AllMissions[i].Key == missionName)
				{			
					// Easy unlocks when the previous mission is done at any degree. Normal needs
					// this mission done on Easy, and Hard needs it done on Normal.
					if(complexityDegree == ComplexityDegree.Easy)
					{
		                result = IsMissionCompletedForPilot(pilotName, GuiMenuChooseMission.AllMissions[i - 1].Key, ComplexityDegree.Easy) ||
										IsMissionCompletedForPilot(pilotName, GuiMenuChooseMission.AllMissions[i - 1].Key, ComplexityDegree.Normal) ||
											IsMissionCompletedForPilot(pilotName, GuiMenuChooseMission.AllMissions[i - 1].Key, ComplexityDegree.Hard);
						break;
					}
					else if(complexityDegree == ComplexityDegree.Normal)
					{
						result = IsMissionCompletedForPilot(pilotName, GuiMenuChooseMission.AllMissions[i].Key, ComplexityDegree.Easy);
						break;
					}
					else if(complexityDegree == ComplexityDegree.Hard)
					{
						result = IsMissionCompletedForPilot(pilotName, GuiMenuChooseMission.AllMissions[i].Key, ComplexityDegree.Normal);
						break;
					}
				}
			}
			
			
			return result;
		}
		
		public static bool IsMissionCompletedForPilot(string pilotName, string missionName, ComplexityDegree complexityDegree)
		{
			// A mission counts as completed only when the stored string equals "1"; a missing key
			// reads as not completed.
			return PlayerPrefsHelper.GetString(GetKeyForPilotMission(pilotName, missionName, complexityDegree)) == MissionCompleted.ToString();
		}
		
		/// <summary>
		/// Removes the mission info for a named pilot.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
        public static void RemoveMissionInfoForPilot(string pilotName)
		{
			foreach(ComplexityDegree complexityDegree in Enum.GetValues(typeof(ComplexityDegree)))
			{
				foreach(MissionDescriptionBase missionDescriptionBase in GuiMenuChooseMission.AllMissions)
				{
					PlayerPrefs.DeleteKey(GetKeyForPilotMission(pilotName, missionDescriptionBase.Key, complexityDegree));
				}
				// The learning mission is not in AllMissions, so its keys are deleted separately
				// for each degree.
				var missionLearning = new MissionDescriptionLearning();
				PlayerPrefs.DeleteKey(GetKeyForPilotMission(pilotName, missionLearning.Key, complexityDegree));
			}
		}
		
		/// <summary>
		/// Sets the mission completed for pilot the specified pilotName missionName complexityDegree.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
		/// <param name="missionName">Mission name.</param>
		/// <param name="complexityDegree">Complexity degree.</param>
		public static void SetMissionCompletedForPilot(string pilotName, string missionName, ComplexityDegree complexityDegree)
		{
			PlayerPrefsHelper.SetString(GetKeyForPilotMission(pilotName, missionName, complexityDegree), MissionCompleted.ToString());
		}
		
		private static string GetKeyForPilotMission(string pilotName, string missionName, ComplexityDegree complexityDegree)
		{
			// Key format is prefix + pilot + "_" + mission + "_" + degree number.
			return Keys.Mission + pilotName + "_" + missionName + "_" + ((int)complexityDegree);
		}
	}
	
	private static class MoneyPrivate
	{
		/// <summary>
		/// A pilot with no stored money starts with 100000.
		/// </summary>
		private const int DefaultMoney = 100000;
		
		public static int GetMoneyForPilot(string pilotName)
		{
			return PlayerPrefsHelper.GetInt(GetKeyForPilotMoney(pilotName), DefaultMoney);
		}	
		
		public static int GetMoneyForSelectedPilot()
		{
			return GetMoneyForPilot(Pilots.GetSelectedPilotName);
		}


        public static void RemoveMoneyInfoForPilot(string pilotName)
		{
			PlayerPrefs.DeleteKey(GetKeyForPilotMoney(pilotName));
		}	
		
        public static void SetMoneyForPilot(int money, string pilotName)
		{
			PlayerPrefsHelper.SetInt(GetKeyForPilotMoney(pilotName), money);
		}
				
        public static void SetMoneyForSelectedPilot(int money)
		{
			SetMoneyForPilot(money, Pilots.GetSelectedPilotName);
		}
		
		private static string GetKeyForPilotMoney(string pilotName)
		{
			return Keys.Money + pilotName;
		}
	}
	
	private static class Pilots
	{
		private static int indexIfNoonePilotWasSelected = -1;
		
		/// <summary>
		/// Gets the pilots count.
		/// </summary>
		/// <value>The pilots count.</value>
        public static int Count
		{
			get
			{
				string[] pliotsNames = GetPilotsNames();
				return pliotsNames.Length;
			}
		}
		
        public static string GetSelectedPilotName
		{
			get
			{
				string result = string.Empty;
				
				int index = GetIndexOfSelectedPilot();
				
				// Returns an empty string when nothing is selected. Every per-pilot key then ends
				// in an empty name, so money and other values are read from shared prefix-only
				// keys.
				if(index != indexIfNoonePilotWasSelected)
				{
					result = GetPilotsNames()[index];
				}
				
				return result;
			}
		}

		/// <summary>
		/// Adds a new pilot to the profile, makes it the selected one and synchronizes the profile.
		/// </summary>
		/// <param name="pilotName">Pilot name.</param>
        public static bool AddNewPilot(string pilotName)
		{
			bool result = false;
			// Check order matters. The null test must run first because the later checks call
			// string methods on the name. Each failing check shows its own notification.
			if(pilotName != null && !ContainsPilot(pilotName) && IsCorrectlyFormated(pilotName) && !IsEmptyName(pilotName))
			{
				var pilotData = new Assets.Scripts.World.Players.PilotData.PilotData(pilotName);
				
				// Insertion at the front makes the new pilot first in the profile list, and the
				// profile is then written back to PlayerPrefs.
				Profile.Pilots.Insert(0, pilotData);
				Profile.Pilot = pilotData;

				Profile.SynchronizeWithPlayerPrefs();
				result = true;
			}
			
			return result;
		}
		
		/// <summary>
		/// Checks if there is a pilot with this name.
		/// </summary>
		/// <returns><c>true</c>, if pilot is exists, <c>false</c> otherwise.</returns>
		/// <param name="pilotName">Pilot name.</param>
        public static bool ContainsPilot(string pilotName)
		{
			bool result = false;
			foreach (Assets.Scripts.World.Players.PilotData.PilotData pilotData in Profile.Pilots)
			{
				if (pilotData.Name == pilotName)
				{
					result = true;
				}
			}
			
			if(result)
			{
				string notificationText = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.PilotNameExists);
				AlertHelper.AddNotification(notificationText);
			}
			
			return result;
		}

        public static void DeletePilotByIndex(int index)
		{
			string[] names = GetPilotsNames();
			
			if(index >= 0 && index < names.Length)
			{
				// Per-pilot keys are deleted while the old name is still known and before the name
				// list is rewritten. Team keys are not deleted here.
				RemovePilotInfo(names[index]);
				
				string newNames = string.Empty;
				
				// Middle
				if(index >= 1 && index < names.Length-1)
				{
					newNames = string.Join(",", names, 0 , index) + "," + 
						string.Join(",", names, index + 1, names.Length - index - 1);
				}
				
				// Start
				if(index == 0)
				{
					newNames = string.Join(",", names, 1 , names.Length - 1);
				}
				
				// Last
				if(index == names.Length - 1)
				{
					newNames = string.Join(",", names, 0, names.Length - 1);
				}
				
				PlayerPrefsHelper.SetString(Keys.PilotsNames, newNames);				
				
				// The name list has already been rewritten, so this count excludes the removed
				// pilot.
				if(AllPilots.Count == 0)
				{
					SetIndexOfSelectedPilot(indexIfNoonePilotWasSelected);						
				}
				else
				{
					int selectedPlayerIndex = GetIndexOfSelectedPilot();
					
					// removed pilot had index less or equally with selected pilot
					if(index <= selectedPlayerIndex)
					{
						// removing this pilot
						if(index == selectedPlayerIndex)
						{
							SetIndexOfSelectedPilot(indexIfNoonePilotWasSelected);						
						}
						else
						{
							// remove pilot before, so need to decrement index
							SetIndexOfSelectedPilot(selectedPlayerIndex - 1);
						}
					}
				}
				// Cached values may still hold data for the removed pilot, so the cache is cleared
				// once all keys have been rewritten.
				PlayerPrefsHelper.ClearCache();	
			}
		}
		
        public static void DeleteSelectedPilot()
		{
			int index = GetIndexOfSelectedPilot();
			
			DeletePilotByIndex(index);
		}

        public static int GetIndexOfPilot(string pilotName)
		{
			int result = indexIfNoonePilotWasSelected;
			for(int l = 0; l < GetPilotsNames().Length; ++l)
			{
				if(GetPilotsNames()[l] == pilotName)
				{
					result = l;
				}
			}
				
			return result;
		}
		
		public static int GetIndexOfSelectedPilot()
		{
			int indexOfSelectedPilot = PlayerPrefsHelper.GetInt(Keys.IndexOfSelectedPilot, indexIfNoonePilotWasSelected);
			
			// When pilots exist but none is selected, the first one is picked and persisted. A
			// read can therefore write a value.
			if(indexOfSelectedPilot == indexIfNoonePilotWasSelected && GetPilotsNames().Length != 0)
			{
				indexOfSelectedPilot = 0;
				PlayerPrefsHelper.SetInt(Keys.IndexOfSelectedPilot, indexOfSelectedPilot);
			}
			
			return indexOfSelectedPilot;
		}
		
        public static string[] GetPilotsNames()
		{
			return PlayerPrefsHelper.GetString(Keys.PilotsNames).Split(Keys.PilotsNamesSeparator.ToCharArray(),StringSplitOptions.RemoveEmptyEntries);
		}

		public static bool IsCorrectlyFormated(string pilotName)
		{
			// Names must not contain the name-list separator or the key subkey separator, or they
			// would break the comma-joined list and the "_"-delimited upgrade keys.
			bool result = pilotName.IndexOf(Keys.PilotsNamesSeparator) == -1;
			if(result)
			{
				result = pilotName.IndexOf(Keys.SubkeySeparator) == -1;
			}
			
			
			if(!result)
			{			
				string notificationText = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.PilotNameCannotContain);
				AlertHelper.AddNotification(string.Format(notificationText, Keys.PilotsNamesSeparator));
			}
			
			return result;
		}

        public static bool IsEmptyName(string pilotName)
        {
            // Only trailing spaces and line breaks are trimmed, so a name made only of them counts
            // as empty. Leading spaces or tabs are left in place.
            pilotName = pilotName.TrimEnd(' ', '\n', '\r');
            bool result = false;
            if (pilotName == string.Empty)
            {
            	result = true;
                string notificationText = Assets.Scripts.Localization.LocalizationManager.ToLocalizedString(Assets.Scripts.Localization.LocalizationKey.PilotNameEmpty);
                AlertHelper.AddNotification(notificationText);
            }

            return result;
        }

        public static void RemoveAllPilots()
		{
			int count = GetPilotsNames().Length;
			
			for(int i = 0; i < count; ++i)
			{
				// Deleting index 0 while it is selected resets the selection to -1, so it has to
				// be set back to 0 before each delete.
				SetIndexOfSelectedPilot(0);
				DeleteSelectedPilot();
			}
			
			PlayerPrefs.DeleteKey(Keys.PilotsNames);
			
			SetIndexOfSelectedPilot(-1);
		}
		
		public static int SetIndexOfSelectedPilot(int index)
		{
			int result = index;
			// Any index outside 0..Count-1, including -1, is stored as "no pilot selected"; the
			// return value tells the caller which value was stored.
			if(index >= 0 && index < Count)
			{
				PlayerPrefsHelper.SetInt(Keys.IndexOfSelectedPilot, index);
			}
			else
			{
				result = indexIfNoonePilotWasSelected;
				PlayerPrefsHelper.SetInt(Keys.IndexOfSelectedPilot, indexIfNoonePilotWasSelected);
			}
			
			return result;
		}
		
		private static void RemovePilotInfo(string pilotName)
		{
			Player.Frag.RemoveFragInfoForPilot(pilotName);
			Player.MoneyPrivate.RemoveMoneyInfoForPilot(pilotName);
			Player.ExperienceHelper.RemoveExperienceInfoForPilot(pilotName);
			Player.UpgradeManager.RemoveUpgradeInfoForPilot(pilotName);
			Player.HelicopterManager.RemoveHelicopterInfoForPilot(pilotName);
			Player.MissionHelper.RemoveMissionInfoForPilot(pilotName);
		}
	}

    private static class TeamManager
    {
        public static Team GetTeamForPilot(string pilotName)
        {
            // A pilot with no stored team is on the red team.
            const Team defaultTeam = Team.Red;
            return (Team) PlayerPrefsHelper.GetInt(GetKeyForPilotTeam(pilotName), (int) defaultTeam);
		}

		public static void RemoveTeamInfoForPilot(string pilotName)
		{
			PlayerPrefs.DeleteKey(GetKeyForPilotTeam(pilotName));
		}
		
        public static void SetTeamForPilot(Team team, string pilotName)
        {
			PlayerPrefsHelper.SetInt(GetKeyForPilotTeam(pilotName), (int)team);
		}
		
		private static string GetKeyForPilotTeam(string pilotName)
		{
			return Keys.Team + pilotName;
		}
	}
	
	private static class UpgradeManager
	{
		public static bool BuyHelicopterUpgradeForCurrentPilot(HelicopterUpgradeLevel helicopterUpgradeLevel, HelicopterUpgradeType helicopterUpgradeType)
		{	
			bool result = false;
			int cost = MoneyHelper.GetCostOfUpgrade(CurrentPilot.HelicopterModelType, helicopterUpgradeType, helicopterUpgradeLevel);
			
			if(CurrentPilot.Money >= cost)
			{
				result = true;
				
				CurrentPilot.Money -= cost;
				SetHelicopterUpgradeLevelForPilotAndHelicopterAndType(CurrentPilot.Name, CurrentPilot.HelicopterModelType, helicopterUpgradeType, helicopterUpgradeLevel);			
			}
			return result;
		}
		
		public static HelicopterUpgradeLevel GetHelicopterUpgradeLevelForPilotAndHelicopterAndType(string pilotName, HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType)
		{
			// A missing key is read as level 0.
			return (HelicopterUpgradeLevel) PlayerPrefsHelper.GetInt(GetKeyHelicopterUpgradeType(pilotName, helicopterModelType, helicopterUpgradeType));
		}

		public static void RemoveUpgradeInfoForPilot(string pilotName)
		{
			// Upgrade keys are found through the owned-model list, so this must run before the
			// helicopter list is deleted. RemoveHelicopterInfoForPilot keeps that order.
			foreach(HelicopterModelType helicopterModel in Player.HelicopterManager.GetHelicopterModelsForPilot(pilotName))
			{
				RemoveUpgradeInfoForPilotForHelicopter(pilotName, helicopterModel);
			}
		}
		
		public static void RemoveUpgradeInfoForPilotForHelicopter(string pilotName, HelicopterModelType helicopterModel)
		{
			PlayerPrefs.DeleteKey(GetKeyHelicopterUpgradeType(pilotName, helicopterModel, HelicopterUpgradeType.Speed));
			PlayerPrefs.DeleteKey(GetKeyHelicopterUpgradeType(pilotName, helicopterModel, HelicopterUpgradeType.Strength));
			PlayerPrefs.DeleteKey(GetKeyHelicopterUpgradeType(pilotName, helicopterModel, HelicopterUpgradeType.Bullet));
			PlayerPrefs.DeleteKey(GetKeyHelicopterUpgradeType(pilotName, helicopterModel, HelicopterUpgradeType.Rocket));
			PlayerPrefs.DeleteKey(GetKeyHelicopterUpgradeType(pilotName, helicopterModel, HelicopterUpgradeType.AutoAimingRocket));
		}
		
		public static bool SellHelicopterUpgradeForCurrentPilot(HelicopterUpgradeLevel currentHelicopterUpgradeLevel, HelicopterUpgradeType helicopterUpgradeType)
		{
			bool result = false;
			// Level 0 means nothing to sell. Selling refunds a percentage of the cost of all
			// upgrades of this type and then lowers the stored level by exactly one.
			if(currentHelicopterUpgradeLevel != 0)
			{
				int cost = MoneyHelper.GetCostOfAllUpgradesForCurrentPilotForUpgradeType(helicopterUpgradeType);
				
				result = true;
				
				// we could get some money back
				CurrentPilot.Money += (int)(cost * MoneyHelper.MoneyBackPercentage);
				SetHelicopterUpgradeLevelForPilotAndHelicopterAndType(CurrentPilot.Name, CurrentPilot.HelicopterModelType, helicopterUpgradeType, 
				                                                      (HelicopterUpgradeLevel)((int)currentHelicopterUpgradeLevel - 1));
				
			}
			return result;
		}
		
		public static void SetHelicopterUpgradeLevelForPilotAndHelicopterAndType(string pilotName, HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType, HelicopterUpgradeLevel helicopterUpgradeLevel)
		{
	 		PlayerPrefsHelper.SetInt(GetKeyHelicopterUpgradeType(pilotName, helicopterModelType, helicopterUpgradeType), (int)helicopterUpgradeLevel);
		}
		
		private static string GetKeyHelicopterUpgradeType(string pilotName, HelicopterModelType helicopterModelType, HelicopterUpgradeType helicopterUpgradeType)
		{
			// Key format is prefix + pilot + "_" + model id + "_" + upgrade type id. This is why
			// pilot names may not contain "_".
			return Keys.HelicopterUpgradeLevel + pilotName + Keys.SubkeySeparator + ((int)helicopterModelType) +
				Keys.SubkeySeparator + ((int)helicopterUpgradeType);
		}
	}

	
	private static class Keys
	{
		public const string AccelerometerAngle = "AccelerometerAngle";
		public const string AccelerometerHorizontalSensitivity = "AccelerometerHorizontalSensitivity";
		public const string AccelerometerVerticalSensitivity = "AccelerometerVerticalSensitivity";
		public const string CalibrationX = "CalibrationX";
		public const string CalibrationY = "CalibrationY";
		public const string CalibrationZ = "CalibrationZ";
		public const string ControlType = "ControlType";
		public const string Country = "CountryForPilot_";
		public const string CurrentHelicopterForPilot = "CurrentHelicopterForPilot_";
		public const string Experience = "ExperienceForPilot_";
		public const string FragForPilot = "FragForPilot_";
		public const string Helicopter = "HelicopterForPilot_";
		public const string HelicopterUpgradeLevel = "HelicopterUpgradeLevel_";
		public const string HelicoptersForPilot = "HelicoptersForPilot_";
		
		//Separator between helicopter names
		public const string HelicoptersSeparator = ",";
		public const string IndexOfSelectedPilot = "IndexOfSelectedPilot";
		public const string Language = "Language";
		public const string LastReadNewsId = "LastReadNewsId";
		public const string Mission = "MissionForPilot_";
		public const string Money = "MoneyForPilot_";
		public const string MusicVolume = "MusicVolume";
		public const string PilotsNames = "PilotsNames";
		
		//Separator between pilot names
		public const string PilotsNamesSeparator = ",";
		public const string ProfileLastTimeSynchronized = "ProfileLastTimeSynchronized";
		public const string RestoreForProVersion = "RestoreForProVersion";
		public const string SoundVolume = "SoundVolume";
		
		//Separator between prefix and name of the player.
		public const string SubkeySeparator = "_";
		public const string SuggestionForRate = "SuggestionForRate";
		public const string Team = "TeamForPilot_";
	}
	
	#endregion
}
