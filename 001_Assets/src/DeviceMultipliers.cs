using UnityEngine;

/// <summary>
/// How much the screen is bigger than the 960x640 screen the GUI is laid out for: across, down,
/// and the smaller of the two, which keeps shapes.
/// </summary>
public static class DeviceMultipliers
{
    public const int DefaultWidth = 960;

    public const int DefaultHeight = 640;

    public static float HorizontalMultiplier
    {
        get { return Screen.width / (float)DefaultWidth; }
    }

    public static float VerticalMultiplier
    {
        get { return Screen.height / (float)DefaultHeight; }
    }

    public static float SizeMultiplier
    {
        get { return Mathf.Min(HorizontalMultiplier, VerticalMultiplier); }
    }
}
