/// <summary>
/// Side of a pilot or a mission object. Values are stored as ints in saved data (TeamForPilot_)
/// and sent in RPCs, so the order stays.
/// </summary>
public enum Team
{
    Undefined,
    Team1,
    Team2,
    Red
}
