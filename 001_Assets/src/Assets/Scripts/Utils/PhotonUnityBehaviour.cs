/*
 * Gives the game's networked behaviours one base in which Unity's messages and Photon's callbacks
 * are empty protected virtual methods, so a subclass overrides only the ones it needs; NetworkView
 * exposes the inherited photonView.
 */
using UnityEngine;

namespace Assets.Scripts.Utils
{
	/// <summary>
	/// Base of the game's networked behaviours: the engine messages and Photon's callbacks as
	/// overridable methods, and the object's PhotonView.
	/// </summary>
	public class PhotonUnityBehaviour : Photon.MonoBehaviour
	{
		public PhotonView NetworkView
		{
			get { return photonView; }
		}

		/// <summary>
		/// A base body does nothing, so an override may call it or skip it with the same result.
		/// </summary>
		protected virtual void Awake()
		{
		}

		protected virtual void Start()
		{
		}

		protected virtual void Update()
		{
		}

		protected virtual void OnApplicationQuit()
		{
		}

		protected virtual void OnCreatedRoom()
		{
		}

		protected virtual void OnJoinedRoom()
		{
		}

		protected virtual void OnLeftRoom()
		{
		}

		protected virtual void OnPhotonRandomJoinFailed()
		{
		}

		protected virtual void OnPhotonCreateRoomFailed()
		{
		}

		protected virtual void OnPhotonJoinRoomFailed()
		{
		}

		protected virtual void OnConnectedToPhoton()
		{
		}

		protected virtual void OnFailedToConnectToPhoton(ExitGames.Client.Photon.StatusCode status)
		{
		}

		protected virtual void OnDisconnectedFromPhoton()
		{
		}

		protected virtual void OnMasterClientSwitched(PhotonPlayer newMaster)
		{
		}

		protected virtual void OnPhotonPlayerConnected(PhotonPlayer player)
		{
		}

		protected virtual void OnPhotonPlayerDisconnected(PhotonPlayer player)
		{
		}

		protected virtual void OnPhotonInstantiate(PhotonMessageInfo info)
		{
		}

		/// <summary>
		/// An override must read its values in the same order it writes them.
		/// </summary>
		protected virtual void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
		{
		}
	}
}
