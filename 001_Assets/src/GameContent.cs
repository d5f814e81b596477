using UnityEngine;

/// <summary>
/// The driver of a running game (a mission or an online round); it exists only in the game scenes.
/// While the game is paused no new sounds start.
/// </summary>
public partial class GameContent : UnityBehaviour
{
	/// <summary>
	/// The kind of game a story mission is played as (PlayerFactory.LoadMission sets it).
	/// </summary>
	public static GameType GameTypeMission;

	/// <summary>
	/// The camera that follows the own helicopter; the main camera serves while there is none.
	/// </summary>
	public Camera _gameCamera;

	/// <summary>
	/// The far top corner of the map's flying area (set in the map's scene): nothing flies above its y.
	/// </summary>
	public Vector3 MapLimitMax;

	public static GameContent Instance { get; private set; }

	public bool IsPaused { get; private set; }

	/// <summary>
	/// The pilot's crash count as the round began (LoadRound): taken from his count, it leaves the
	/// crashes of this round.
	/// </summary>
	public int MyCrashesByThisRound { get; private set; }

	/// <summary>
	/// Whether the own helicopter is in the game.
	/// </summary>
	public bool IsHelicopterInstantiated
	{
		get { return Helicopter.MineHelicopter != null; }
	}

	protected override void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// No game runs once its object is gone: the menus' background work (the tournament updater)
	/// reads Instance off the main thread, where a destroyed object is not null.
	/// </summary>
	protected void OnDestroy()
	{
		if (ReferenceEquals(Instance, this))
		{
			Instance = null;
		}
	}

	/// <summary>
	/// The scripted mission being played (set by MMissionManager once it is loaded).
	/// </summary>
	public Assets.Scripts.MManager.MMission _Mission;

	/// <summary>
	/// The own helicopter's object in a scripted mission.
	/// </summary>
	public static GameObject Player;

	/// <summary>
	/// Whether a cut scene is playing (the mission's dialogs are hidden then).
	/// </summary>
	public static bool Cinema;

	/// <summary>
	/// The explosion a sinking ship makes (a prefab that the game scene gives).
	/// </summary>
	public GameObject SeacraftExplosion;
}
