using System;
using UnityEngine;

/// <summary>
/// GameContent's part for a single-player mission: the MissionManager that runs it, and its result
/// on the mission's complete screen. Won, the screen credits the mission's earning with its bonuses
/// and its experience (only the first time the mission is completed, when the experience is given
/// once); lost, it credits nothing.
/// </summary>
public partial class GameContent
{
	private void StartMission(MissionDescriptionBase description)
	{
		description.MissionWin += OnMissionWin;
		description.MissionLose += OnMissionLose;
		new GameObject("MissionManager").AddComponent<MissionManager>().Init(description);
	}

	private void OnMissionWin(object sender, EventArgs e)
	{
		var description = (MissionDescriptionBase)sender;
		// The earning sets the bonuses' values, so it is asked for first.
		int money = (int)description.GetMissionEarning();
		bool isExperienceGiven = description.OneTimeExperience && MissionHelper.IsMissionCompleted(description.Key, description.ComplexityDegree);
		int experience = isExperienceGiven ? 0 : (int)description.GetMissionExperience();
		GuiMenuInGameSingleplayerComplete.Initialize(experience, money, true, description.Bonus1Label, description.Bonus1Value, description.Bonus2Label, description.Bonus2Value);
	}

	private void OnMissionLose(object sender, EventArgs e)
	{
		GuiMenuInGameSingleplayerComplete.Initialize(0, 0, false);
	}
}
