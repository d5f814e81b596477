// No class of these scripts is in this namespace; PhotonRpcFunctions.cs imports it and uses
// nothing from it.
namespace Assets.Scripts.GameStartEvent
{
}
