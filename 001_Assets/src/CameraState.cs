/// <summary>
/// Three camera views, valued 0 to 2 in declaration order.
/// </summary>
public enum CameraState
{
    ThirdPerson,
    FrontView,
    InCockpit
}
