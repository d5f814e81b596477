// No class of these scripts is in this namespace; PhotonNetworkManager.cs and
// PhotonRpcFunctions.cs import it and use nothing from it.
namespace Assets.Scripts.Config
{
}
