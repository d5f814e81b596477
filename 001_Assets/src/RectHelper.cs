using UnityEngine;

/// <summary>
/// Rects of the menus, laid out on the 960x640 screen. A point given as notScaleFrom (-1: the
/// point itself) moves with the screen's proportion; what lies around it keeps its shape, scaled
/// by DeviceMultipliers.SizeMultiplier, so a window stays whole and centred on any screen.
/// </summary>
public static class RectHelper
{
    public static Rect CreateScaledRect(ScaleType scaleType, float left, float top, float width, float height)
    {
        return CreateScaledRect(scaleType, left, top, width, height, 0, 0);
    }

    public static Rect CreateScaledRect(ScaleType scaleType, float left, float top, float width, float height, float leftNotScaleFrom, float topNotScaleFrom)
    {
        float size = DeviceMultipliers.SizeMultiplier;
        float horizontal = DeviceMultipliers.HorizontalMultiplier;
        float vertical = DeviceMultipliers.VerticalMultiplier;
        float anchorX = leftNotScaleFrom < 0 ? left : leftNotScaleFrom;
        float anchorY = topNotScaleFrom < 0 ? top : topNotScaleFrom;
        bool scaleWidth = scaleType == ScaleType.ScalePositionAndWidth || scaleType == ScaleType.ScalePositionAndSize;
        bool scaleHeight = scaleType == ScaleType.ScalePositionAndHeight || scaleType == ScaleType.ScalePositionAndSize;
        return new Rect(anchorX * horizontal + (left - anchorX) * size,
                        anchorY * vertical + (top - anchorY) * size,
                        width * (scaleWidth ? horizontal : size),
                        height * (scaleHeight ? vertical : size));
    }

    /// <summary>
    /// Whether the touch (its position counted from the screen's bottom) is in the GUI rect.
    /// </summary>
    public static bool IsTouchInRect(Touch touch, Rect rect)
    {
        return rect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y));
    }
}
