using Assets.Scripts.Localization;
using UnityEngine;

/// <summary>
/// Uses for drawing textures with custom colors.
/// </summary>
public static class ColorHelper
{
    /// <summary>
    /// Public and writable, so an assignment anywhere changes the colour for every user. Same-named
    /// colours in Consts differ in value, except LightBlueColor.
    /// </summary>
    public static Color AlmostWhiteColor = new Color32(232, 233, 233, 255);
    public static Color DarkBlueColor = new Color32(95, 108, 119, 255);
    public static Color DarkGreyColor = new Color32(83, 93, 98, 255);
    public static Color LightBlueColor = new Color32(168, 184, 196, 255);
    public static Color LightGreyColor = new Color32(186, 184, 184, 255);
    public static Color OrangeColor = new Color32(255, 156, 0, 255);
    public static Color LightOrangeColor = new Color32(255, 204, 51, 255);
    public static Color GreyColor = new Color32(140, 140, 141, 255);

    /// <summary>
    /// One shared colour, changed in place and assigned to GUI.color. Its RGB carries over, so
    /// SetOpacity keeps the tint last set by SetGuiColor or SetDefaultGuiColor.
    /// </summary>
    private static Color opacityColor = new Color(1, 1, 1, 1);

    /// <summary>
    /// Resets opacity to default.
    /// </summary>
    public static void ResetOpacity()
    {
        // Only alpha returns to 1; any tint stays. ResetColor clears both.
        SetOpacity(1);
    }

    /// <summary>
    /// Resets color to opaque white.
    /// </summary>
    public static void ResetColor()
    {
        SetGuiColor(Color.white, 1);
    }

    /// <summary>
    /// Sets white GUI with specified opacity.
    /// <param name="opacity"> A value between 0 and 1. </param>
    /// </summary>
    public static void SetDefaultGuiColor(float opacity = 1)
    {
        opacityColor.r = 1;
        opacityColor.g = 1;
        opacityColor.b = 1;
        opacityColor.a = opacity;
        GUI.color = opacityColor;
    }

    /// <summary>
    /// Sets specified color GUI with specified opacity.
    /// <param name="opacity"> A value between 0 and 1. </param>
    /// </summary>
    public static void SetGuiColor(Color color, float opacity = 1)
    {
        opacityColor.r = color.r;
        opacityColor.g = color.g;
        opacityColor.b = color.b;
        opacityColor.a = opacity;
        GUI.color = opacityColor;
    }

    /// <summary>
    /// Sets specified opacity.
    /// <param name="opacity"> A value between 0 and 1. </param>
    /// </summary>
    public static void SetOpacity(float opacity)
    {
        // After SetGuiColor(OrangeColor), SetOpacity(0.5f) draws orange at half opacity.
        opacityColor.a = opacity;
        GUI.color = opacityColor;
    }
}
