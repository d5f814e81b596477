// Part of the Photon PUN stand-in, for what the barrels' manager calls: a view's synchronization
// mode (ViewSynchronization; the stand-in sends no state, only RPCs) and RemoveRPCsInGroup (no RPC
// is kept for players who join later: this client is the only one in its room).
public enum ViewSynchronization
{
    Off,
    ReliableDeltaCompressed,
    Unreliable,
    UnreliableOnChange
}

public partial class PhotonView
{
    public ViewSynchronization synchronization;
}

public static partial class PhotonNetwork
{
    public static void RemoveRPCsInGroup(int group)
    {
    }
}
