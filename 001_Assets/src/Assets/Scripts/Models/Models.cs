// No class of these scripts is in this namespace; PhotonNetworkManager.cs imports it and uses
// nothing from it.
namespace Assets.Scripts.Models
{
}
