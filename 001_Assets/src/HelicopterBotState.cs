/// <summary>
/// Four bot helicopter states, Find, Attack, Death and Wait, valued 0 to 3.
/// </summary>
public enum HelicopterBotState
{
    Find,
    Attack,
    Death,
    Wait
}
