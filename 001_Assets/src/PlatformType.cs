/// <summary>
/// Internal, so visible only inside this assembly. Undefined is last, at 6.
/// </summary>
internal enum PlatformType
{
    Android,
    KindleAndroid,
    SumsungAndroid,
    IOs,
    Web,
    Metro,
    Undefined
}
