/// <summary>
/// The learning mission (the lessons the first flight starts with). It is kept apart from
/// GuiMenuChooseMission.AllMissions, so its saved results are named by its Key alone.
/// </summary>
public class MissionDescriptionLearning
{
    public string Key
    {
        get { return "Learning"; }
    }
}
