/*
 * When Photon instantiates the object, its NetworkRigidbody is enabled only if the PhotonView
 * exists and belongs to another client, so the locally owned copy keeps it disabled.
 */
using Assets.Scripts.Utils;
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts.Network
{
	[RequireComponent(typeof(PhotonView))]
	public class NetworkInit : PhotonUnityBehaviour
	{
		#region Protected methods

		protected override void OnPhotonInstantiate(PhotonMessageInfo info)
		{
			NetworkRigidbody objNetworkRigidbody = GetComponent<NetworkRigidbody>();
			PhotonView objPhotonView = NetworkView;
			objNetworkRigidbody.enabled = objPhotonView != null && !objPhotonView.isMine;
		}

		#endregion
	}
}
