/// <summary>
/// One stage of a single-player mission, as MissionDescriptionBase.GetMissionStates hands them to
/// the MissionManager.
/// </summary>
public abstract class MissionStateBase
{
}
