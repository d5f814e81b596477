/// <summary>
/// Values run 0 to 6 in declaration order, so reordering changes them.
/// </summary>
public enum PhotonTargets
{
    All,
    Others,
    MasterClient,
    AllBuffered,
    OthersBuffered,
    AllViaServer,
    AllBufferedViaServer
}
