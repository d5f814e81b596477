using UnityEngine;

/// <summary>
/// A row of menu icons driven with a game pad: Update reads the pad once a frame; the stick moved
/// left or right selects the icon before or after, and the fire button presses the selected one.
/// </summary>
public static class GuiMenuJoystick
{
    private static float lastHorizontal;
    private static float horizontal;
    private static bool lastFire;
    private static bool fire;

    public static void Update()
    {
        lastHorizontal = horizontal;
        lastFire = fire;
        horizontal = Input.GetAxis("Horizontal");
        fire = Input.GetButton("Fire1");
    }

    public static void JoystickGameControllerPressed(ref int selectedIndex, Delegates.DelegateWithoutParameters onPressed)
    {
        if (horizontal > 0.5f && lastHorizontal <= 0.5f)
        {
            selectedIndex++;
        }
        else if (horizontal < -0.5f && lastHorizontal >= -0.5f && selectedIndex > 0)
        {
            selectedIndex--;
        }

        if (fire && !lastFire)
        {
            onPressed();
        }
    }
}
