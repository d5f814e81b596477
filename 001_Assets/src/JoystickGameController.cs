using UnityEngine;

/// <summary>
/// The game pads the menus can be driven with: IsHasKnowPads tells whether one is connected.
/// </summary>
public static class JoystickGameController
{
    public static bool IsHasKnowPads
    {
        get { return Input.GetJoystickNames().Length > 0; }
    }
}
