using System.Collections.Generic;

/// <summary>
/// The screen that offers the single-player missions. AllMissions lists them in the order they
/// unlock: each one opens when the one before it is done (Player.MissionHelper). The learning
/// mission is not in the list.
/// </summary>
public static class GuiMenuChooseMission
{
    public static readonly List<MissionDescriptionBase> AllMissions = new List<MissionDescriptionBase> { new MissionDescriptionTrainingFreeFly() };
}
