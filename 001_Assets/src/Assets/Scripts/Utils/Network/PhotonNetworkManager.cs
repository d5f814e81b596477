/*
 * Keeps one Photon connection for the whole session and moves the player into and out of rooms.
 * Awake connects, and Update retries the connection while it is down. A quick game first leaves
 * any current room, then asks for a random room that matches the player's server type, rank band
 * and join-time slot; if none matches, OnPhotonRandomJoinFailed creates one with this player as
 * host. Personal and game-center servers are created directly with extra lobby properties.
 * ConnectedToServerType is set before each join or create so the Photon callbacks know which kind
 * of room is involved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Config;
using Assets.Scripts.Localization;
using Assets.Scripts.Models;
using Assets.Scripts.Store;
using Assets.Scripts.UI;
using Assets.Scripts.Utils.Notifications;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Scripts.World;
using Irrelevant.Assets.Scripts.World.BonusObject;
using UnityEngine;
using Assets.Scripts.UI.GUIStyles;
using Assets.Scripts.UI.Loading;
using Assets.Scripts.UI.Menu;
using Assets.Scripts.UI.Screens.TournamentScreen;
using Hashtable = ExitGames.Client.Photon.Hashtable;

namespace Assets.Scripts.Utils.Network
{
	[RequireComponent(typeof(PhotonView))]
	public class PhotonNetworkManager : PhotonUnityBehaviour
	{
		/// <summary>
		/// Room size for quick games created in OnPhotonRandomJoinFailed.
		/// </summary>
		public const int MaxRoomPlayers = 8;
		/// <summary>
		/// Width of the join-time slot stored as "jt": players whose PhotonNetwork.time falls in
		/// the same 180-second slot match. For example, a time of 500 gives 2 and 540 gives 3.
		/// </summary>
		private const int TimeToJoinRoomInSeconds = 3 * 60;

		/// <summary>
		/// The stake of a quick game's round: the one a personal server gets (GuiMenuCommon.CreateNewServer).
		/// </summary>
		private const int GeneralGameRoundStake = 10000;

		/// <summary>
		/// Holds only one pending callback, so a second LeaveGame made before it runs replaces the
		/// first.
		/// </summary>
		private static Action _actionAfterLeftRoom;

		/// <summary>
		/// Ticked only from Update while the connection state is Disconnected; each time it fires
		/// it tries the connection again with the configured version.
		/// </summary>
		private readonly ActionTimer<object> _reconnectToServerTimer = new ActionTimer<object>(o =>
		{
			Debug.Log("Reconnecting to server...");
			PhotonNetwork.ConnectToBestCloudServer(Options.Version);
		}, 10, 5);

		/// <summary>
		/// The initializer keeps the event non-null, so OnCreatedRoom can raise it without a check;
		/// handlers added with += run after the log.
		/// </summary>
		public static event Action<ServerInformation> ServerCreated = information => Debug.Log("Server created:" + information.RoomName);

		/// <summary>
		/// Null outside rooms and after LeaveGame or a failed join.
		/// </summary>
		public static ServerType? ConnectedToServerType { get; private set; }

		public static bool IsJoinedGame
		{
			get { return PhotonNetwork.room != null; }
		}

		public static bool IsUserCustomServer
		{
			get
			{
				return ConnectedToServerType == ServerType.Personal || ConnectedToServerType == ServerType.GameCenter;
			}
		}

		/// <summary>
		/// Lobby rooms of the personal type whose "cjg" flag is true, each wrapped as
		/// ServerInformation.
		/// </summary>
		public static List<ServerInformation> UserServers
		{
			get
			{
				return PhotonNetwork.GetRoomList()
					.Where(roomInfo => roomInfo.GetAttribute<int>("tp") == (int) ServerType.Personal && roomInfo.GetAttribute<bool>("cjg"))
					.Select(roomInfo => new ServerInformation(roomInfo))
					.ToList();
			}
		}

		/// <summary>
		/// Set in Awake; the static methods that start coroutines need it.
		/// </summary>
		private static PhotonNetworkManager Instance { get; set; }

		public static void CreateGameCenterGame(ServerInformation serverInformation)
		{
			CreateCustomServer(ServerType.GameCenter, serverInformation);
		}

		public static void CreatePersonalGame(ServerInformation serverInformation)
		{
			CreateCustomServer(ServerType.Personal, serverInformation);
		}

		/// <summary>
		/// The type is cleared first. When in a room, OnLeftRoom runs the callback after Photon
		/// confirms the leave; otherwise it is run straight from a coroutine.
		/// </summary>
		public static void LeaveGame(Action actionAfterLeft)
		{
			_actionAfterLeftRoom = actionAfterLeft;
			ConnectedToServerType = null;
			if (IsJoinedGame)
			{
				PhotonNetwork.LeaveRoom();
			}
			else
			{
				Instance.StartCoroutine(InvokeActionAfterLeftRoom());
			}
		}

		public static void JoinRandomGame()
		{
			CommonGameObject.Instance.ActivateGui();
			GuiMenuLoadingLevel.Description = PlayerFactory.GetHint();
			// The join is inside the callback so it happens only after leaving; the type is set
			// again here because LeaveGame cleared it.
			LeaveGame(() =>
			{
				ConnectedToServerType = ServerType.General;
				var roomPropertiesForCurrentUser = GetRoomPropertiesForCurrentUser(ServerType.General);
				roomPropertiesForCurrentUser.Add("cjg", true);
				PhotonNetwork.JoinRandomRoom(roomPropertiesForCurrentUser, 0);
			});
		}

		/// <summary>
		/// Joins by name without leaving first; the type is set before the join so failure and
		/// created-room callbacks see it.
		/// </summary>
		public static void JoinPersonGame(string roomName)
		{
			CommonGameObject.Instance.ActivateGui();
			GuiMenuLoadingLevel.Description = PlayerFactory.GetHint();
			ConnectedToServerType = ServerType.Personal;
			PhotonNetwork.JoinRoom(roomName);
		}

		public static void JoinGameCenterGame(string roomName)
		{
			CommonGameObject.Instance.ActivateGui();
			GuiMenuLoadingLevel.Description = PlayerFactory.GetHint();
			ConnectedToServerType = ServerType.GameCenter;
			PhotonNetwork.JoinRoom(roomName);
		}

		public static void JoinTournamentGame(string roomName)
		{
			AlertHelper.AddNotification("Not implemented yet...");
			PlayerFactory.GoToMenu();
		}

		protected override void OnLeftRoom()
		{
			StartCoroutine(InvokeActionAfterLeftRoom());
		}

		protected override void OnMasterClientSwitched(PhotonPlayer newMaster)
		{
			PlayerFactory.OnMasterClientSwitched(newMaster);
		}

		/// <summary>
		/// Only personal and game-center rooms announce themselves; a quick-game host raises
		/// nothing.
		/// </summary>
		protected override void OnCreatedRoom()
		{
			if (IsUserCustomServer)
			{
				ServerCreated(new ServerInformation(PhotonNetwork.room));
			}
		}

		protected override void OnApplicationQuit()
		{
			PhotonNetwork.Disconnect();
		}

		private readonly List<Action> actionsToCallInUpdate = new List<Action>();

		protected override void Update()
		{
			// Reconnection is paced by the timer rather than tried every frame.
			if (PhotonNetwork.connectionState == ConnectionState.Disconnected)
			{
				_reconnectToServerTimer.Tick(null, Time.deltaTime);
			}

			// Each queued action runs once, and the list is then emptied.
			foreach (var action in actionsToCallInUpdate)
			{
				action();
			}
			actionsToCallInUpdate.Clear();
		}

		protected override void Awake()
		{
			Instance = this;
			// The object survives scene loads, so the connection and pending callbacks persist
			// across level changes.
			DontDestroyOnLoad(this);

			PhotonNetwork.ConnectToBestCloudServer(Options.Version);
		}

		protected override void OnPhotonRandomJoinFailed()
		{
			// No room to join: this player hosts the quick game, a rated round as long as the span in
			// which its room takes players (jt); the master hands these to each player who joins (SetGameInfo).
			Options.GameType = GameType.Standart;
			Options.GameTime = TimeToJoinRoomInSeconds;
			Options.RoundStake = GeneralGameRoundStake;
			// These four keys are exposed to the lobby so that JoinRandomGame's filter can match
			// them.
			string[] lobbyPropertiesForRandomSearch = { "jt", "l", "tp", "cjg" };
			var roomPropertiesForCurrentUser = GetRoomPropertiesForCurrentUser(ServerType.General);
			// The host picks the map; joiners read it back in OnJoinedRoom.
			roomPropertiesForCurrentUser.Add("m", (int) LevelHelper.GetNewMap());

			PhotonNetwork.CreateRoom(String.Empty, true, true, MaxRoomPlayers, roomPropertiesForCurrentUser, lobbyPropertiesForRandomSearch);
		}

		protected override void OnDisconnectedFromPhoton()
		{
			// A disconnect is handled only while a game is loaded; training modes are left
			// running.
			if (GameContent.Instance != null)
			{
				if (PlayerFactory.IsTrainingFreeFlyMission || PlayerFactory.IsTrainingLoaded)
				{
					return;
				}

				PlayerFactory.GoToMenu();
				AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive));
			}
		}

		protected override void OnPhotonCreateRoomFailed()
		{
			AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.Failed));
			PlayerFactory.GoToMenu();
		}

		protected override void OnPhotonJoinRoomFailed()
		{
			// Cleared so a failed join leaves no server type behind.
			ConnectedToServerType = null;
			AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive));
			PlayerFactory.GoToMenu();
		}

		protected override void OnJoinedRoom()
		{
			global::Chat.ClearMessages();
			// Map and start time come from the room's properties, so every player loads the same
			// level.
			Options.SelectedLevel = (Level) PhotonNetwork.room.GetAttribute<int>("m");
			Options.StartTime = PhotonNetwork.room.GetAttribute<double>("sgt");
			PlayerFactory.LoadGame();
		}

		protected override void OnPhotonInstantiate(PhotonMessageInfo info)
		{
			Debug.Log("New object instantiated by " + info.sender.ID);
		}

		protected override void OnPhotonPlayerConnected(PhotonPlayer player)
		{
			PlayerFactory.OnPhotonPlayerConnected(player);
		}

		protected override void OnPhotonPlayerDisconnected(PhotonPlayer player)
		{
			PlayerFactory.OnPhotonPlayerDisconnected(player);
		}

		/// <summary>
		/// Waits one second before running the pending callback and then clears it. A LeaveGame
		/// made during the wait replaces the callback, and the new one is the one that runs.
		/// </summary>
		private static IEnumerator InvokeActionAfterLeftRoom()
		{
			if (_actionAfterLeftRoom != null)
			{
				yield return new WaitForSeconds(1);
				_actionAfterLeftRoom();
				_actionAfterLeftRoom = null;
			}
		}

		/// <summary>
		/// Game-center rooms are created invisible to the lobby, so they are reached only by name.
		/// The player limit is MaxConnections + 1; for example, 7 connections give 8 places.
		/// </summary>
		private static void CreateCustomServer(ServerType serverType, ServerInformation serverInformation)
		{
			CommonGameObject.Instance.ActivateGui();
			GuiMenuLoadingLevel.Description = PlayerFactory.GetHint();
			ConnectedToServerType = serverType;

			// The nine keys listed here are the ones the lobby exposes for each room, such as the
			// "tp" and "cjg" keys read by UserServers.
			string[] lobbyPropertiesForRandomSearch = {
				"cjg", "jt", "tp", "gtm", "oe", "m", "rs", "gtp", "n"
			};
			var roomPropertiesForCurrentUser = GetRoomPropertiesForCurrentUser(serverType);
			roomPropertiesForCurrentUser.Add("m", (int) serverInformation.Map);
			roomPropertiesForCurrentUser.Add("gtm", serverInformation.GameTime);
			roomPropertiesForCurrentUser.Add("rs", serverInformation.RoundStake);
			roomPropertiesForCurrentUser.Add("oe", serverInformation.OwnerExperience);
			roomPropertiesForCurrentUser.Add("gtp", serverInformation.GameType);
			roomPropertiesForCurrentUser.Add("n", serverInformation.Name);

			PhotonNetwork.CreateRoom(String.Empty, serverType != ServerType.GameCenter, true, serverInformation.MaxConnections + 1, roomPropertiesForCurrentUser, lobbyPropertiesForRandomSearch);
		}

		/// <summary>
		/// Holds the properties shared by every room this player creates or looks for: server type,
		/// rank band and join-time slot.
		/// </summary>
		private static Hashtable GetRoomPropertiesForCurrentUser(ServerType serverType)
		{
			var roomPropertiesForCurrentUser = new Hashtable();
			roomPropertiesForCurrentUser.Add("tp", (int) serverType);
			roomPropertiesForCurrentUser.Add("l", GetServerLevel());
			roomPropertiesForCurrentUser.Add("jt", (int) (PhotonNetwork.time/TimeToJoinRoomInSeconds));
			return roomPropertiesForCurrentUser;
		}

		/// <summary>
		/// Maps rank to a band: ranks up to 4 give 0, 5 to 8 give 1, 9 to 11 give 2, and anything
		/// higher gives 3.
		/// </summary>
		private static int GetServerLevel()
		{
			var rank = (int) Profile.Pilot.Rank;
			if (rank <= 4)
			{
				return 0;
			}
			if (rank <= 8)
			{
				return 1;
			}
			if (rank <= 11)
			{
				return 2;
			}
			return 3;
		}
	}
}
