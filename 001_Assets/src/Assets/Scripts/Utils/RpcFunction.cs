/*
 * Names the RPC functions as enum values, numbered zero and one in declaration order.
 */
namespace Assets.Scripts.Utils
{
    public enum RpcFunction
    {
        RpcTournamentPlayerConnected,
        RpcCanTryToConnentToTournament
    }
}
