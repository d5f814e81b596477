/// <summary>
/// The ring-flying training (fly through every ring in a limited time): its key, which the
/// mission-complete screen compares with, named as its texts and pictures are (MissionRings*,
/// MenuMissionRings*), like the other keys.
/// </summary>
public class MissionDescriptionTrainingRings
{
    public string Key
    {
        get { return "Rings"; }
    }
}
