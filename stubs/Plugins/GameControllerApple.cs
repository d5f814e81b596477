// Stand-in for the native plug-in that reads an Apple game controller (a device, not rebuilt):
// no controller is connected to this machine, so none is reported and no button is held.
public static class GameControllerApple
{
    public static bool IsConnected
    {
        get { return false; }
    }

    public static bool IsButtonX
    {
        get { return false; }
    }

    public static bool IsButtonY
    {
        get { return false; }
    }
}
