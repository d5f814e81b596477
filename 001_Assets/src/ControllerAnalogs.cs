/// <summary>
/// Six analog controller axes: X and Y of two sticks, then two triggers.
/// </summary>
public enum ControllerAnalogs
{
    LEFTX,
    LEFTY,

    RIGHTX,
    RIGHTY,

    LEFTTRIGGER,
    RIGHTTRIGGER
}
