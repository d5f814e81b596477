/// <summary>
/// Thirteen controller buttons valued 0 to 12, with PAUSE last.
/// </summary>
public enum ControllerButtons
{
    LAS_BUTTON,
    RAS_BUTTON,
    BUTX,
    BUTY,
    BUTA,
    BUTB,
    UP,
    DOWN,
    LEFT,
    RIGHT,
    LEFTTOP,
    RIGHTTOP,
    PAUSE
}
