/// <summary>
/// The ring-flying training (fly through every ring in a limited time). The mission is not in
/// this code: only its key is known, which the mission-complete screen compares with; it is named
/// as its texts and pictures are (MissionRings*, MenuMissionRings*), like the other keys.
/// </summary>
public class MissionDescriptionTrainingRings
{
    public string Key
    {
        get { return "Rings"; }
    }
}
