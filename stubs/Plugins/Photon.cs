// Stand-in for the Photon PUN plug-in (multiplayer), as far as NetworkManager calls it: the game
// runs offline, never connected to a Photon server, so it has no ping.
public static partial class PhotonNetwork
{
    public static bool connected
    {
        get { return false; }
    }

    /// <summary>The round-trip time to the server in ms; 0 while not connected.</summary>
    public static int GetPing()
    {
        return 0;
    }
}
