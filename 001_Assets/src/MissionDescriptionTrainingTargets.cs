/// <summary>
/// The firing training (hit every target in a limited time). The mission is not in this code:
/// only its key is known, which the mission-complete screen compares with; it is named as its
/// texts and pictures are (MissionTargets*, MenuMissionTargets*), like the other keys.
/// </summary>
public class MissionDescriptionTrainingTargets
{
    public string Key
    {
        get { return "Targets"; }
    }
}
