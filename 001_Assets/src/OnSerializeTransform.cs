/// <summary>
/// OnlyPosition is zero, so it is the default value of a field.
/// </summary>
public enum OnSerializeTransform
{
    OnlyPosition,
    OnlyRotation,
    OnlyScale,
    PositionAndRotation,
    All
}
