using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts.Network;
using Assets.Scripts.Utils.Network;
using Assets.Scripts.World.Players;
using UnityEngine;

/// <summary>
/// GameContent's part for an online round (and the free-fly training, played as one): the own
/// helicopter and the bot, the round's rating and timer, its end and results.
/// </summary>
public partial class GameContent
{
	/// <summary>
	/// The rating the master sent to a joining player (RpcSetGameInfo); the round starts from it
	/// once the own helicopter is made.
	/// </summary>
	private string startRating;

	private Helicopter bot;

	public PlayersRating PlayersRating { get; private set; }

	public HelicopterRoundRewards MineHelicopterRoundRewards { get; private set; }

	/// <summary>
	/// Each player's result of the round that ended last, by user id.
	/// </summary>
	public Dictionary<int, RoundResult> RoundResults { get; private set; }

	/// <summary>
	/// Seconds left of the round: its length less the time since it started.
	/// </summary>
	private static float RoundTimeLeft
	{
		get { return (float)(Options.GameTime - (PhotonNetwork.time - Options.StartTime)); }
	}

	public void LoadTrainingLevel()
	{
		MakeMineHelicopter();
		StartMission(PlayerFactory.MissionDescription);
		if (PlayerFactory.IsTrainingFreeFlyMission)
		{
			CreateBot();
			LoadRound();
		}
	}

	public void LoadNetworkLevel()
	{
		MakeMineHelicopter();
		// The master starts the round; a joining player starts it from the rating the master sent.
		if (PhotonNetwork.isMasterClient || startRating != null)
		{
			LoadRound();
		}
		if (PhotonNetwork.room != null && PhotonNetwork.room.playerCount == 1)
		{
			CreateBot();
		}
	}

	public void LoadRound()
	{
		if (!IsHelicopterInstantiated)
		{
			return;
		}
		// The free flight's round has no time limit.
		bool isFreeFly = PlayerFactory.IsTrainingFreeFlyMission;
		PlayersRating = new PlayersRating(PlayerFactory.HelicoptersInScene, isFreeFly ? float.MaxValue : RoundTimeLeft, startRating);
		if (isFreeFly)
		{
			GuiManager.Instance.ShowTimer(false);
		}
		PlayersRating.RoundFinished += OnRoundFinished;
		PlayersRating.IsUserCustomServer = PhotonNetworkManager.IsUserCustomServer;
		MineHelicopterRoundRewards = new HelicopterRoundRewards();
		MyCrashesByThisRound = Profile.Pilot.Crashes;
		RoundResults = null;
		startRating = null;
	}

	public void InitializeRating(string rating)
	{
		startRating = rating ?? string.Empty;
		LoadRound();
	}

	public void CreateBot()
	{
		if (bot != null || !IsHelicopterInstantiated)
		{
			return;
		}
		// A bot starts finding (HelicopterBotState.Find, the state's default).
		bot = MakeHelicopterObject("Bot").AddComponent<HelicopterAI>();
		bot.IsLocal = true;
		bot.IsAi = true;
		bot.UserId = -1;
		if (RespawnManager.Instance != null)
		{
			bot.transform.position = RespawnManager.Instance.GetRespawnPoint(bot.UserId);
		}
		bot.UserName = "Bot";
		bot.Rank = Helicopter.MineHelicopter.Rank;
		bot.HelicopterModelType = Helicopter.MineHelicopter.Model.Type;
		bot.Model = new HelicopterModel(Helicopter.MineHelicopter.Model.Type);
		bot.HelicopterInfo = HelicopterInfoHelper.GetHelicopterInfoForBot(bot, 50);
		PlayerFactory.HelicopterCreated(bot);
		PlayerFactory.UpdateUserName(bot.UserId, bot.UserName);
	}

	public void DestroyBot()
	{
		if (bot != null)
		{
			PlayerFactory.HelicopterDestroyed(bot);
			Destroy(bot.gameObject);
			bot = null;
		}
	}

	public void RpcSynkRating(string ratingString, float leftTime)
	{
		if (PlayersRating != null)
		{
			PlayersRating.SynkRating(ratingString, leftTime);
		}
	}

	public void RpcStartRound()
	{
		Options.StartTime = PhotonNetwork.time;
		LoadRound();
	}

	public void RpcRoundFinished(string ratingString)
	{
		if (PlayersRating == null)
		{
			return;
		}
		Team winTeam;
		RoundResults = PlayersRating.CalculateExperience(ratingString, out winTeam);
		MineHelicopterRoundRewards.PresentRewards();
		if (PlayerFactory.IsConnected)
		{
			ShowDialog(GuiMenuInGamePauseDialog.MultiplayerPauseRoundResult);
		}
	}

	public void AddChatMessage(int userId, string message)
	{
		string userName = PlayerFactory.GetLastUserName(userId);
		Chat.AddMessage(userName, message);
		GuiManager.Instance.AddMessage(string.Format("{0}: {1}", userName, message));
	}

	protected override void Update()
	{
		// The round's clock runs until the round is over; players who came or left join or leave
		// the table.
		if (PlayersRating != null && !IsPaused && PlayersRating.LeftGameTime > 0f)
		{
			PlayersRating.UpdatePlayers(PlayerFactory.HelicoptersInScene);
			PlayersRating.Tick(Time.deltaTime);
		}
	}

	/// <summary>
	/// The master (or the player alone, offline) ends the round for everyone with the rating it has.
	/// </summary>
	private void OnRoundFinished(object sender, System.EventArgs e)
	{
		if (!PhotonNetwork.isNonMasterClientInRoom)
		{
			PhotonRpcFunctions.RoundFinished(PlayersRating.GetRatingString());
		}
	}

	private void MakeMineHelicopter()
	{
		var helicopterObject = MakeHelicopterObject("Helicopter");
		helicopterObject.AddComponent<HelicopterPlayerControl>();
		var helicopter = helicopterObject.AddComponent<Helicopter>();
		helicopter.IsLocal = true;
		helicopter.UserId = PlayerFactory.UserId;
		helicopter.transform.position = PlayerFactory.RespawnPoint;
		helicopter.UserName = Profile.Pilot.Name;
		helicopter.Rank = Profile.Pilot.Rank;
		helicopter.HelicopterModelType = Profile.Pilot.HelicopterModelType;
		helicopter.PlayerTeam = PlayerFactory.PlayerTeam;
		helicopter.ProfileUserId = Profile.UserId;
		helicopter.Model = new HelicopterModel(Profile.Pilot.HelicopterModelType);
		helicopter.HelicopterInfo = HelicopterInfoHelper.GetHelicopterInfoForCurrentPilot(helicopter);
		Helicopter.MineHelicopter = helicopter;
		PlayerFactory.HelicopterCreated(helicopter);
		PlayerFactory.UpdateUserName(helicopter.UserId, helicopter.UserName);
		if (PhotonNetwork.room != null)
		{
			PhotonRpcFunctions.StoreHelicopterOptions(new HelicopterInitialParameters
			{
				UserId = helicopter.UserId,
				UserName = helicopter.UserName,
				ModelType = Profile.Pilot.HelicopterModelType,
				Team = helicopter.PlayerTeam,
				Rank = helicopter.Rank,
				ProfileUserId = helicopter.ProfileUserId
			});
		}
	}

	/// <summary>
	/// A helicopter's object, made on the network: the view it is seen through,
	/// with the smoothing of a remote copy (NetworkRigidbody) that NetworkInit turns on or off.
	/// </summary>
	private static GameObject MakeHelicopterObject(string name)
	{
		var helicopterObject = new GameObject(name);
		helicopterObject.AddComponent<PhotonView>().ownerId = PhotonNetwork.player.ID;
		helicopterObject.AddComponent<NetworkRigidbody>();
		helicopterObject.AddComponent<NetworkInit>();
		helicopterObject.SendMessage("OnPhotonInstantiate", new PhotonMessageInfo(PhotonNetwork.player, PhotonNetwork.time));
		return helicopterObject;
	}
}
