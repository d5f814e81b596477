// Part of the Photon PUN stand-in, for what the barrels' manager calls: RemoveRPCsInGroup (no RPC
// is kept for players who join later: this client is the only one in its room).
public static partial class PhotonNetwork
{
    public static void RemoveRPCsInGroup(int group)
    {
    }
}
