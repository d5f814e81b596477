using UnityEngine;

/// <summary>
/// How much the screen is bigger than the 1024x768 screen the GUI is laid out for.
/// </summary>
public static class DeviceMultipliers
{
    public static float SizeMultiplier
    {
        get { return Mathf.Min(Screen.width / 1024f, Screen.height / 768f); }
    }
}
