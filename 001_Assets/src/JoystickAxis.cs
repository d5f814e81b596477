using UnityEngine;

/// <summary>
/// The pad's vertical stick as the in-game options box reads it: Update takes the axis once a
/// frame (the pause screen calls it), and the box scrolls by it.
/// </summary>
public static class JoystickAxis
{
    /// <summary>
    /// From -1 (pulled down) to 1 (pushed up), as read this frame.
    /// </summary>
    public static float Vertical { get; private set; }

    public static void Update()
    {
        Vertical = Input.GetAxis("Vertical");
    }
}
