/// <summary>
/// The firing training (hit every target in a limited time): its key, which the mission-complete
/// screen compares with, named as its texts and pictures are (MissionTargets*,
/// MenuMissionTargets*), like the other keys.
/// </summary>
public class MissionDescriptionTrainingTargets
{
    public string Key
    {
        get { return "Targets"; }
    }
}
