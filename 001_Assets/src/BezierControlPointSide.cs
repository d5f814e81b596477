/// <summary>
/// Side of a Bezier control point: None (0), Left (1) or Right (2).
/// </summary>
public enum BezierControlPointSide
{
    None,
    Left,
    Right
}
