using System;
using System.Xml;
using Irrelevant.Assets.Scripts.Menu;
using PilotData = Assets.Scripts.World.Players.PilotData.PilotData;

/// <summary>
/// The profile screen's work on pilots: creating one, renaming the selected one, and what follows
/// a change of the selected pilot. The checks of a name and their messages are Player's.
/// </summary>
public static class PilotHelper
{
	/// <summary>
	/// Adds a pilot of that name, selected, and stores the profile. False, with the reason told,
	/// when the name is empty, taken or holds a separator.
	/// </summary>
	public static bool CreateNewPilot(string pilotName)
	{
		bool result = Player.AllPilots.AddNewPilot(pilotName);
		if (result)
		{
			Profile.SynchronizeWithPlayerPrefs(true);
		}

		return result;
	}

	/// <summary>
	/// Gives the selected pilot a new name, checked as a new pilot's name is. What he has is kept:
	/// his record is carried over under the new name, and so are the values kept in Player's keys
	/// (money, experience, frags, helicopters and their upgrades, missions); the keys of the old
	/// name are deleted. He keeps his place in the list and stays selected.
	/// </summary>
	public static bool ChangePilotName(string pilotName)
	{
		PilotData pilot = Profile.Pilot;
		string oldName = pilot.Name;
		int index = Profile.IndexOfPilot;

		if (pilotName == oldName || !Player.AllPilots.AddNewPilot(pilotName))
		{
			return false;
		}

		// Serialize also writes the upgrade levels to the old name's keys, read back below.
		var document = new XmlDocument();
		document.LoadXml(pilot.Serialize());
		document.DocumentElement.SetAttribute("name", pilotName);
		PilotData renamed = PilotData.Deserialize(document.DocumentElement);

		renamed.Money = pilot.Money;
		renamed.Experience = pilot.Experience;
		renamed.Frags = pilot.Frags;
		foreach (HelicopterModelType helicopterModelType in pilot.HelicopterModelTypes)
		{
			Player.AllPilots.AddHelicopterForPilot(pilotName, helicopterModelType);
			foreach (HelicopterUpgradeType upgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
			{
				HelicopterUpgradeLevel upgradeLevel = Player.AllPilots.GetUpgradeLevel(oldName, helicopterModelType, upgradeType);
				if (upgradeLevel != HelicopterUpgradeLevel.WithoutUpgrade)
				{
					Player.AllPilots.AddUpgrade(pilotName, helicopterModelType, upgradeType, upgradeLevel);
				}
			}
		}
		renamed.HelicopterModelType = pilot.HelicopterModelType;

		foreach (ComplexityDegree complexityDegree in Enum.GetValues(typeof(ComplexityDegree)))
		{
			foreach (MissionDescriptionBase mission in GuiMenuChooseMission.AllMissions)
			{
				CopyMissionCompleted(oldName, pilotName, mission.Key, complexityDegree);
			}
			CopyMissionCompleted(oldName, pilotName, new MissionDescriptionLearning().Key, complexityDegree);
		}

		// AddNewPilot put a blank pilot of the new name first; the renamed one takes the old place.
		Player.AllPilots.DeletePilotByIndex(Player.AllPilots.GetIndexOfPilot(oldName));
		Profile.Pilots.RemoveAll(p => p.Name == pilotName || p.Name == oldName);
		Profile.Pilots.Insert(Math.Min(index, Profile.Pilots.Count), renamed);
		Profile.Pilot = renamed;
		Profile.SynchronizeWithPlayerPrefs(true);
		return true;
	}

	/// <summary>
	/// Stores the newly selected pilot as the selected one.
	/// </summary>
	public static void OnPilotChange()
	{
		Profile.SynchronizeWithPlayerPrefs(true);
	}

	private static void CopyMissionCompleted(string oldName, string pilotName, string missionName, ComplexityDegree complexityDegree)
	{
		if (Player.AllPilots.IsMissionCompletedForPilot(oldName, missionName, complexityDegree))
		{
			Player.AllPilots.SetMissionCompleted(pilotName, missionName, complexityDegree);
		}
	}
}
