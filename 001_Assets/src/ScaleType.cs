/// <summary>
/// How RectHelper.CreateScaledRect fits a rect laid out on the 960x640 screen to the real one:
/// the position always, and the width, the height or both by the screen's own proportion.
/// </summary>
public enum ScaleType
{
    ScalePosition,
    ScalePositionAndWidth,
    ScalePositionAndSize,
    ScalePositionAndHeight
}
