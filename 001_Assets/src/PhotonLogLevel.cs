/// <summary>
/// ErrorsOnly is zero, so it is the default value of a field.
/// </summary>
public enum PhotonLogLevel
{
    ErrorsOnly,
    Informational,
    Full
}
