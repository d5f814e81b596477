/// <summary>
/// Levels count from Menu at 0; Islands jumps to 12, leaving 10 and 11 unused.
/// </summary>
public enum Level
{
    NotSupportedDevice = -2,
    Loading = -1,
    Menu,
    GreatIndustry,
    MexicanGulf,
    AirField,
    Hoover,
    HongKong,
    LaunchPad,
    LaunchPadNight,
    IceCanyon,
    GrandCanyon,
    Islands = 12,
    NotImplemented = 999
}
