// MissionHelper, as the in-game screens call it (IsMissionCompleted, SetMissionCompleted for the
// selected pilot), is Player.CurrentPilot, which keeps the selected pilot's missions.
global using MissionHelper = Player.CurrentPilot;
