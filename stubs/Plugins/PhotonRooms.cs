// More of the Photon stand-in: a room that another client has made (the stand-in holds one client
// only), as the server's lobby lists it, so that this client can find and join it.
using ExitGames.Client.Photon;

public static partial class PhotonNetwork
{
    /// <summary>Adds a visible, open room with its maker in it (he is its master).</summary>
    public static void AddRoomOfAnotherClient(string roomName, int maxPlayers, Hashtable customRoomProperties)
    {
        var made = new Room(roomName, true, true, maxPlayers, customRoomProperties);
        made.AddPlayer();
        Rooms.Add(made);
    }
}
