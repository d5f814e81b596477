/// <summary>
/// Five connection states valued 0 to 4, with Disconnected as the zero default.
/// </summary>
public enum ConnectionState
{
    Disconnected,
    Connecting,
    Connected,
    Disconnecting,
    InitializingApplication
}
