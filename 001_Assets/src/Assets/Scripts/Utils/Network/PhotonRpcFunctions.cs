/*
 * Sends game events to every client through one persistent PhotonView object. Each public static
 * wrapper sends an RPC of the same name to all players. When the player is not connected, or
 * sending throws, it calls the matching [RPC] method locally with null info, so the handler still
 * runs on this client. The handlers only forward to the game systems. Some calls have no local
 * fallback: StoreHelicopterOptions is buffered so late joiners receive it, SetGameInfo goes to a
 * single player, and AddChatMessage is always sent. LoadGameLevel pauses network traffic while a
 * scene loads.
 */
using System;
using System.Collections;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.Config;
using Assets.Scripts.GameStartEvent;
using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.World;
using Irrelevant.Assets.Scripts.World.BonusObject;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

namespace Assets.Scripts.Utils.Network
{
	[RequireComponent(typeof(PhotonView))]
	public class PhotonRpcFunctions : PhotonUnityBehaviour
	{
		/// <summary>
		/// Set in Awake; every wrapper dereferences it, so Awake must have run before any call.
		/// </summary>
		private static PhotonRpcFunctions Instance { get; set; }

		/// <summary>
		/// Buffered for everyone, so players who join later receive each stored set. Enums are sent
		/// as ints and cast back in the handler, and the argument order must match the handler's
		/// parameters.
		/// </summary>
		public static void StoreHelicopterOptions(HelicopterInitialParameters initialParameters)
		{
			Instance.NetworkView.RPC(
				"StoreHelicopterOptions", 
				PhotonTargets.AllBuffered, 
				initialParameters.UserId,
				initialParameters.UserName,
				(int) initialParameters.ModelType,
				(int)initialParameters.ModelSkin,
				(int) initialParameters.Team,
				(int) initialParameters.Rank,
				initialParameters.ProfileUserId,
				initialParameters.FacebookUserId);
		}

		/// <summary>
		/// Leaves no network path when offline: the local handler runs instead. The handler ignores
		/// its null info.
		/// </summary>
		public static void SynkRating(string ratingString, float leftTime)
		{
			if (!RpcCall("SynkRating", ratingString, leftTime))
			{
				Instance.SynkRating(ratingString, leftTime, null);
			}
		}

		public static void StartRound()
		{
			if (!RpcCall("StartRound"))
			{
				Instance.StartRound(null);
			}
		}

		public static void SpawnProjectile(int projectileType, Vector3 position, Vector3 forward, int playerId, int damage, float speed, int fireTargetUserId, int uniqueId)
		{
			if (!RpcCall("SpawnProjectile", projectileType, position, forward, playerId, damage, speed, fireTargetUserId, uniqueId))
			{
				Instance.SpawnProjectile(projectileType, position, forward, playerId, damage, speed, fireTargetUserId, uniqueId, null);
			}
		}

		public static void ShowAutoAimingRockerExplosion(int projectileId, Vector3 position)
		{
			if (!RpcCall("ShowAutoAimingRockerExplosion", projectileId, position))
			{
				Instance.ShowAutoAimingRockerExplosion(projectileId, position, null);
			}
		}

		public static void ShowHelicopterExplosion(int helicopterId, Vector3 collisionPoint)
		{
			if (!RpcCall("ShowHelicopterExplosion", helicopterId, collisionPoint))
			{
				Instance.ShowHelicopterExplosion(helicopterId, collisionPoint, null);
			}
		}

		public static void ShowHelicopterWaterExplosion(int helicopterId, Vector3 collisionPoint)
		{
			if (!RpcCall("ShowHelicopterWaterExplosion", helicopterId, collisionPoint))
			{
				Instance.ShowHelicopterWaterExplosion(helicopterId, collisionPoint, null);
			}
		}

		public static void AddScore(int playerId, int opponentUserId, int scoreToAdd)
		{
			if (!RpcCall("AddScore", playerId, opponentUserId, scoreToAdd))
			{
				Instance.AddScore(playerId, opponentUserId, scoreToAdd, null);
			}
		}

		public static void AddChatMessage(int userId, string message)
		{
			// Has no local fallback, unlike the wrappers that use RpcCall.
			Instance.NetworkView.RPC("AddChatMessage", PhotonTargets.All, userId, message);
		}

		public static void HitHelicopter(int helicopterId, int playerId, int damage, ProjectileType projectileType)
		{
			// The projectile type is sent as an int because the handler's parameter is an int.
			if (!RpcCall("HitHelicopter", helicopterId, playerId, damage, (int)projectileType))
			{
				Instance.HitHelicopter(helicopterId, playerId, damage, (int)projectileType, null);
			}
		}

		public static void RoundFinished(string ratingString)
		{
			if (!RpcCall("RoundFinished", ratingString))
			{
				Instance.RoundFinished(ratingString, null);
			}
		}

		public static void SetGameInfo(PhotonPlayer playerToSendInfo, int playerTeam, string startRating, Vector3 startPoint, int map, int roundStake, int gameType, int gameTime)
		{
			// Sent only to playerToSendInfo, not to the room.
			Instance.NetworkView.RPC("SetGameInfo", playerToSendInfo, playerTeam, startRating, startPoint, map, roundStake, gameType, gameTime);
		}

		public static void InstantiateIrcm(int helicopterId, Vector3 position, Vector3 vectorUp, Vector3 heliForward, float heliSpeed)
		{
			if (!RpcCall("InstantiateIrcm", helicopterId, position, vectorUp, heliForward, heliSpeed))
			{
				Instance.InstantiateIrcm(helicopterId, position, vectorUp, heliForward, heliSpeed, null);
			}
		}

		public static void LoadGameLevel(Level level)
		{
			// The coroutine runs on Instance, which persists across scene loads, so it survives
			// the level change it starts.
			Instance.StartCoroutine(Instance.LoadGameLevel(level.ToString()));
		}

		public static void BonusObjectPickedUp(int objectId, double time)
		{
			if (!RpcCall("BonusObjectPickedUp", objectId, time))
			{
				Instance.BonusObjectPickedUp(objectId, time, null);
			}
		}

		protected override void Awake()
		{
			Instance = this;
			DontDestroyOnLoad(this);
		}

		[RPC]
		protected void StoreHelicopterOptions(int userId, string userName, int helicopterModel, int helicopterSkin, int playerTeam, int rank, int profileUserId, string facebookUserId, PhotonMessageInfo info)
		{
			// Removing the entry first lets a repeated call for the same userId replace it instead
			// of adding a second one.
			Helicopter.UsersToInitialize.Remove(userId);
			Helicopter.UsersToInitialize.Add(
				userId, 
				new HelicopterInitialParameters
				{
					ModelType = (HelicopterModelType) helicopterModel,
					ModelSkin = (Skin) helicopterSkin,
					Team = (Team) playerTeam,
					UserId = userId,
					UserName = userName,
					Rank = (Rank) rank,
					ProfileUserId = profileUserId,
					FacebookUserId = facebookUserId
				});
			PlayerFactory.UpdateUserName(userId, userName);
		}

		[RPC]
		protected void SynkRating(string ratingString, float leftTime, PhotonMessageInfo info)
		{
			GameContent.Instance.RpcSynkRating(ratingString, leftTime);
		}

		[RPC]
		protected void StartRound(PhotonMessageInfo info)
		{
			GameContent.Instance.RpcStartRound();
		}

		[RPC]
		protected void SpawnProjectile(int projectileType, Vector3 position, Vector3 forward, int playerId, int damage, float speed, int fireTargetUserId, int uniqueId, PhotonMessageInfo info)
		{
			ProjectileFactory.Instance.RpcSpawn(projectileType, position, forward, playerId, damage, speed, fireTargetUserId, uniqueId);
		}

		[RPC]
		protected void ShowAutoAimingRockerExplosion(int projectileId, Vector3 position, PhotonMessageInfo info)
		{
			ProjectileFactory.Instance.RpcShowAutoAimingRockerExplosion(projectileId, position);
		}

		[RPC]
		protected void ShowHelicopterExplosion(int helicopterId, Vector3 collisionPoint, PhotonMessageInfo info)
		{
			ProjectileFactory.Instance.RpcShowHelicopterExplosion(helicopterId, collisionPoint);
		}

		[RPC]
		protected void ShowHelicopterWaterExplosion(int helicopterId, Vector3 collisionPoint, PhotonMessageInfo info)
		{
			ProjectileFactory.Instance.RpcShowHelicopterWaterExplosion(helicopterId, collisionPoint);
		}

		[RPC]
		protected void AddScore(int playerId, int opponentUserId, int scoreToAdd, PhotonMessageInfo info)
		{
			PlayerFactory.RpcAddScore(playerId, opponentUserId, scoreToAdd);
		}

		[RPC]
		protected void AddChatMessage(int userId, string message, PhotonMessageInfo info)
		{
			GameContent.Instance.AddChatMessage(userId, message);
		}

		[RPC]
		protected void HitHelicopter(int helicopterId, int playerId, int damage, int projectileType, PhotonMessageInfo info)
		{
			var helicopter = PlayerFactory.GetHelicopter(helicopterId);
			// The helicopter may already be gone on this client, and then the hit is ignored.
			if (helicopter != null)
			{
				helicopter.RpcHit(playerId, damage, projectileType);
			}
		}

		[RPC]
		protected void RoundFinished(string ratingString, PhotonMessageInfo info)
		{
			GameContent.Instance.RpcRoundFinished(ratingString);
		}

		[RPC]
		protected void SetGameInfo(int playerTeam, string startRating, Vector3 startPoint, int map, int roundStake, int gameType, int gameTime, PhotonMessageInfo info)
		{
			PlayerFactory.RpcSetGameInfo(playerTeam, startRating, startPoint, map, roundStake, gameType, gameTime);
		}

		[RPC]
		protected void InstantiateIrcm(int helicopterId, Vector3 position, Vector3 vectorUp, Vector3 heliForward, float heliSpeed, PhotonMessageInfo info)
		{
			IRCMManager.Instance.RpcInstantiateIrcm(helicopterId, position, vectorUp, heliForward, heliSpeed);
		}

		[RPC]
		protected void BonusObjectPickedUp(int objectId, double time, PhotonMessageInfo info)
		{
			BonusObjectManager.OnBonusObjectPickedUp(objectId, time);
		}

		/// <summary>
		/// Returns true only when connected and the RPC call did not throw. A thrown exception is
		/// logged and reported as false, so the caller falls back to the local handler.
		/// </summary>
		private static bool RpcCall(string rpcFunction, params object[] args)
		{
			if (PlayerFactory.IsConnected)
			{
				try
				{
					Instance.NetworkView.RPC(rpcFunction, PhotonTargets.All, args);
					return true;
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					return false;
				}
			}
			return false;
		}

		private IEnumerator LoadGameLevel(string level)
		{
			Debug.Log("LoadLevel:" + level);
			// Outgoing traffic for this view's group and incoming dispatch are both paused, so no
			// RPC is handled before the new scene's objects exist.
			PhotonNetwork.SetSendingEnabled(NetworkView.group, false);
			PhotonNetwork.isMessageQueueRunning = false;

			PlayerFactory.LoadLevel(level);
			// Polled once per frame. The null check covers the frames before LoadLevel has set the
			// async operation.
			while (PlayerFactory.LoadLevelAsync == null || !PlayerFactory.LoadLevelAsync.isDone)
			{
				yield return 0;
			}

			CommonGameObject.Instance.ActivateGui();

			// Incoming dispatch is re-enabled before sending, reversing the order used to pause
			// them.
			PhotonNetwork.isMessageQueueRunning = true; 
			PhotonNetwork.SetSendingEnabled(NetworkView.group, true);
		
			DialogsHelper.CurrentDialog = GameDialog.Game;

			// Passes 0 and whether GameContent exists after the load.
			StartCoroutine(PlayerFactory.NeedToStartGame(0, GameContent.Instance != null));
		}
	}
}
