/*
 * Keeps one persistent component that drives scene loading, tracks the helicopters in play and
 * reacts to Photon room events and score and game-info RPCs. A level loads in two steps:
 * LoadLevel(string) shows the Loading scene and remembers the target, and Update then calls the
 * private LoadLevel, which checks free memory and starts the real load into LoadLevelAsync. Once
 * that load is done, Update calls UpdateGame every frame; it starts the game once when
 * isNeedToStartGame is set and afterwards refreshes enemy indicators and radars on 0.1-second
 * timers. The static state is shared across scenes: ActiveHelicopters, UserStartDetails, UserNames
 * and MissionDescription, whose non-null value switches the training path on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;
using Assets.Scripts.Inputs;
using Assets.Scripts.Localization;
using Assets.Scripts.MManager;
using Assets.Scripts.Utils.Network;

using Irrelevant.Assets.Scripts.Utils;
using Irrelevant.Assets.Scripts.Utils.Extensions;
using Irrelevant.Assets.Scripts.World.Players;

using Scripts.Utils;

using UnityEngine;

public class PlayerFactory : UnityBehaviour
{
    /// <summary>
    /// Operation for the target level; Update calls UpdateGame only after it reports isDone, and
    /// LoadLevel(string) nulls it so no game updates run while the Loading scene is up.
    /// </summary>
    public static AsyncOperation LoadLevelAsync;
    /// <summary>
    /// Team.Undefined and Vector3.zero here mean "not set yet"; PlayerTeam and RespawnPoint fill
    /// them lazily, RpcSetGameInfo overwrites them, and ClearGameData replaces the whole object.
    /// </summary>
    public static UserStartDetails UserStartDetails = new UserStartDetails();
    private const float UpdateActiveActorsInterval = 0.1f;
    private const float UpdateActiveHelicoptersInterval = 0.1f;

    /// <summary>
    /// Filled by HelicopterCreated and emptied by HelicopterDestroyed; those methods, GetHelicopter
    /// and GetHelicoptersList all lock on this list itself.
    /// </summary>
    private static readonly List<Helicopter> ActiveHelicopters = new List<Helicopter>();
    private static readonly Dictionary<int, string> UserNames = new Dictionary<int, string>();

    /// <summary>
    /// Set by LoadTraining, LoadMission and NeedToStartGame; StartGame resets it to false so the
    /// level content is loaded only once per load.
    /// </summary>
    private static bool isNeedToStartGame;
    /// <summary>
    /// Scene name waiting while the Loading scene shows; it is emptied both after the load starts
    /// and after a failed memory check, so the private LoadLevel cannot repeat it.
    /// </summary>
    private static string levelToLoadAfrterLoadingScene;
    /// <summary>
    /// Load of the Loading scene, or of the first scene from Start; Update nulls it once done so
    /// the private LoadLevel runs once per load.
    /// </summary>
    private static AsyncOperation loadLoadingLevelAsync;

    /// <summary>
    /// Each timer is built with its matching interval constant; both are 0.1 s, about ten refreshes
    /// a second.
    /// </summary>
    private readonly ActionTimer timerActorsIndicators = new ActionTimer(UpdateActiveActorsInterval);
    private readonly ActionTimer timerEnemyIndicators = new ActionTimer(UpdateActiveHelicoptersInterval);

    #region Properties

    /// <summary>
    /// Returns the live list rather than a copy, and without taking the lock that the other
    /// accessors use.
    /// </summary>
    public static List<Helicopter> HelicoptersInScene
    {
        get
        {
            return ActiveHelicopters;
        }
    }

    /// <summary>
    /// A joined Photon game with a mission loaded still counts as not connected.
    /// </summary>
    public static bool IsConnected
    {
        get
        {
            return PhotonNetworkManager.IsJoinedGame && !IsTrainingLoaded;
        }
    }

    public static bool IsTrainingFreeFlyMission
    {
        get
        {
            return IsTrainingLoaded && MissionDescription is MissionDescriptionTrainingFreeFly;
        }
    }

    /// <summary>
    /// Any loaded mission description counts, including those from LoadMission; LoadGame and
    /// GoToMenu set it back to null.
    /// </summary>
    public static bool IsTrainingLoaded
    {
        get
        {
            return MissionDescription != null;
        }
    }

    public static bool IsTutorial
    {
        get
        {
            return IsTrainingLoaded && MissionDescription is MissionDescriptionTutorial;
        }
    }

    public static MissionDescriptionBase MissionDescription { get; private set; }

    /// <summary>
    /// CalculatePlayerTeam returns Team.Undefined, so the stored team stays Undefined and this
    /// check reruns on every read until RpcSetGameInfo writes a real team.
    /// </summary>
    public static Team PlayerTeam
    {
        get
        {
            if (UserStartDetails.Team == Team.Undefined)
            {
                UserStartDetails.Team = CalculatePlayerTeam();
            }

            return UserStartDetails.Team;
        }
    }

    /// <summary>
    /// Vector3.zero is the unset marker, so a real respawn point at the origin would be fetched
    /// again on every read.
    /// </summary>
    public static Vector3 RespawnPoint
    {
        get
        {
            if (UserStartDetails.RespawnPoint == Vector3.zero)
            {
                UserStartDetails.RespawnPoint = RespawnManager.Instance.GetRespawnPoint(UserId);
            }

            return UserStartDetails.RespawnPoint;
        }
    }

    /// <summary>
    /// Outside a room the local player is user 1, so offline and training code compares against 1.
    /// </summary>
    public static int UserId
    {
        get { return (PhotonNetwork.room != null) ? PhotonNetwork.player.ID : 1; }
    }

    private static PlayerFactory Instance { get; set; }

    #endregion

    public static void AddScore(int playerId, int opponentUserId, int scoreToAdd)
    {
        PhotonRpcFunctions.AddScore(playerId, opponentUserId, scoreToAdd);
    }

    /// <summary>
    /// Resets the game type to DeathMatch and forgets names, team and respawn point so the next
    /// game recomputes them.
    /// </summary>
    public static void ClearGameData()
    {
        Options.GameType = GameType.DeathMatch;
        UserNames.Clear();

        UserStartDetails = new UserStartDetails();
        FacebookBinding.IsPostingScreenOnFacebook = false;
    }

    /// <summary>
    /// Returns the first registered helicopter with that user id and a model, or null; with
    /// duplicates, registration order decides.
    /// </summary>
    public static Helicopter GetHelicopter(int playerId)
    {
        lock (ActiveHelicopters)
        {
            var helicoptersOnScene = ActiveHelicopters
                .Where(helicopter => helicopter.UserId == playerId && helicopter.Model != null)
                .ToList();
            return (helicoptersOnScene.Count > 0) ? helicoptersOnScene[0] : null;
        }
    }

    /// <summary>
    /// Keyed by UserId; for duplicate ids the first helicopter in the filtered list wins. Entries
    /// inherit GetHelicoptersList's filters (model present, UserId above 0).
    /// </summary>
    public static Dictionary<int, Helicopter> GetHelicoptersDictionary()
    {
        var helicoptersDictionary = new Dictionary<int, Helicopter>();
        var helicoptersList = GetHelicoptersList();
        foreach (var helicopter in helicoptersList)
        {
            if (!helicoptersDictionary.ContainsKey(helicopter.UserId))
            {
                helicoptersDictionary.Add(helicopter.UserId, helicopter);
            }
        }

        return helicoptersDictionary;
    }

    /// <summary>
    /// A null filter compares a helicopter's value with itself and so keeps everything; for example
    /// team Team1 with visible null keeps all Team1 helicopters, shown or hidden. The result is a
    /// new list built under the lock.
    /// </summary>
    public static List<Helicopter> GetHelicoptersList(Team? team = null, bool? visible = null)
    {
        lock (ActiveHelicopters)
        {
            return ActiveHelicopters
                .Where(
                    helicopter =>
                    helicopter.Model != null && (team ?? helicopter.PlayerTeam) == helicopter.PlayerTeam
                    && (visible ?? helicopter.Model.Visible) == helicopter.Model.Visible
                    && helicopter.UserId > 0).ToList();
        }
    }

    /// <summary>
    /// Both parameters are ignored; the result is every Vehicle actor of the current mission, or
    /// null when no mission exists, which callers replace with an empty list.
    /// </summary>
    public static List<MActor> GetActorsList(Team? team = null, bool? visible = null)
    {
        if (GameContent.Instance._Mission != null)
        {
            var helicoptersOnScene =
                GameContent.Instance._Mission.ACTORS.Where(actor => actor._type == MReference.ActorType.Vehicle).ToList();
            return helicoptersOnScene;
        }

        return null;
    }

    /// <summary>
    /// Returns null for an unknown id, since TryGetValue leaves the default value in name.
    /// </summary>
    public static string GetLastUserName(int userId)
    {
        string name;
        UserNames.TryGetValue(userId, out name);
        return name;
    }

    public static Helicopter GetMineHelicopter()
    {
        return (Helicopter.MineHelicopter != null && Helicopter.MineHelicopter.Model != null) ? Helicopter.MineHelicopter : null;
    }

    /// <summary>
    /// Team1 maps to Team2 and the reverse; with no team known the filter is null and every visible
    /// helicopter, possibly the local one, is returned.
    /// </summary>
    public static List<Helicopter> GetOpponentHelicopters()
    {
        Team? team = null;

        if (UserStartDetails.Team != Team.Undefined)
        {
            team = (UserStartDetails.Team == Team.Team1) ? Team.Team2 : Team.Team1;
        }

        return GetHelicoptersList(team, true);
    }

    /// <summary>
    /// Unlike GetOpponentHelicopters, an unknown team defaults to Team2 instead of no filter.
    /// </summary>
    public static List<MActor> GetOpponentActors()
    {
        Team team = Team.Team2;

        if (UserStartDetails.Team != Team.Undefined)
        {
            team = (UserStartDetails.Team == Team.Team1) ? Team.Team2 : Team.Team1;
        }

        return GetVisibleActors(team);
    }

    public static void GoToChooseMission()
    {
        Instance.GoToMenu(GameDialog.ChooseMission);
    }

    /// <summary>
    /// Matches the profile user id and the pilot name ignoring case; returns the tournament
    /// player's Id, or 0 when there is no tournament or no match.
    /// </summary>
    public static int GetTournamentPlayerUserId(int profileUserId, string name)
    {
        if (AutoLoadedServer.TournamentGame != null)
        {
            var player = AutoLoadedServer.TournamentGame.Players.Find(
                p => p.UserId == profileUserId && p.PilotName.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (player != null)
            {
                return player.Id;
            }
        }

        return 0;
    }

    /// <summary>
    /// Only GameCenter and Personal servers treat a host change as the end of the session; other
    /// server types ignore it.
    /// </summary>
    public static void OnMasterClientSwitched(PhotonPlayer newMaster)
    {
        if (PhotonNetworkManager.ConnectedToServerType == ServerType.GameCenter
            || PhotonNetworkManager.ConnectedToServerType == ServerType.Personal)
        {
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive), true);
            GoToMenu();
        }
    }

    /// <summary>
    /// Once a second player is in the room the bot is removed; the master then sends game info to
    /// the newcomer, except in tournaments, which use RpcTournamentPlayerConnected.
    /// </summary>
    public static void OnPhotonPlayerConnected(PhotonPlayer player)
    {
        if (GameContent.Instance != null && PhotonNetwork.room.playerCount > 1)
        {
            GameContent.Instance.DestroyBot();
        }

        if (PhotonNetwork.isMasterClient)
        {
            if (AutoLoadedServer.TournamentGame == null)
            {
                Team playerTeam = CalculatePlayerTeam();
                Vector3 startPoint = (GameContent.Instance != null)
                                         ? RespawnManager.Instance.GetRespawnPoint(player.ID)
                                         : Vector3.zero;
                string startRating = string.Empty;
                if (GameContent.Instance != null)
                {
                    // LoadRound is tried when ratings are missing, and the second check covers the
                    // case where they are still null, leaving an empty rating string.
                    if (GameContent.Instance.PlayersRating == null)
                    {
                        GameContent.Instance.LoadRound();
                    }

                    if (GameContent.Instance.PlayersRating != null)
                    {
                        startRating = GameContent.Instance.PlayersRating.GetRatingString();
                    }

                    // Sent only while GameContent exists, so a player joining outside a game level
                    // receives no game info from here.
                    PhotonRpcFunctions.SetGameInfo(player, (int)playerTeam, startRating, startPoint, (int)Options.SelectedLevel, Options.RoundStake,
                                       (int)Options.GameType, Options.GameTime);
                }
            }
        }
    }

    /// <summary>
    /// The master removes the leaver's buffered RPCs and network objects; when one player remains,
    /// a bot takes the empty place.
    /// </summary>
    public static void OnPhotonPlayerDisconnected(PhotonPlayer player)
    {
        if (PhotonNetwork.isMasterClient)
        {
            PhotonNetwork.RemoveRPCs(player);
            PhotonNetwork.DestroyPlayerObjects(player);
        }

        if (GameContent.Instance != null && PhotonNetwork.room.playerCount == 1)
        {
            GameContent.Instance.CreateBot();
        }
    }

    public static void GoToMenu()
    {
        Instance.GoToMenu(GameDialog.MainMenu);
    }

    /// <summary>
    /// No duplicate check; List.Remove drops only the first match, so a helicopter added twice
    /// needs two HelicopterDestroyed calls.
    /// </summary>
    public static void HelicopterCreated(Helicopter h)
    {
        lock (ActiveHelicopters)
        {
            ActiveHelicopters.Add(h);
        }
    }

    public static void HelicopterDestroyed(Helicopter h)
    {
        lock (ActiveHelicopters)
        {
            ActiveHelicopters.Remove(h);
        }
    }

    /// <summary>
    /// Casts a sphere of radius 5 along forward for forward's own length against layer 4 only; any
    /// hit means the view is blocked. Passing the camera-to-target vector makes the cast stop
    /// exactly at the target.
    /// </summary>
    public static bool IsHelicopterVisible(Vector3 ourPosition, Vector3 forward)
    {
        RaycastHit hitInfo;
        if (Physics.SphereCast(ourPosition, 5, forward, out hitInfo, forward.magnitude, 1 << 4))
        {
            if (hitInfo.collider != null)
            {
                return false;
            }
        }

        return true;
    }

    public static bool IsMineHelicopter(int helicopterId)
    {
        return helicopterId == UserId;
    }

    /// <summary>
    /// Clearing the mission description makes IsTrainingLoaded false, so StartGame takes the
    /// network path.
    /// </summary>
    public static void LoadGame()
    {
        MissionDescription = null;
        PhotonRpcFunctions.LoadGameLevel(Options.SelectedLevel);
    }

    /// <summary>
    /// Video missions take their map from the video header. Setting isNeedToStartGame makes
    /// StartGame call LoadTrainingLevel once the level has loaded.
    /// </summary>
    public static void LoadTraining(MissionDescriptionBase missionDescription)
    {
        if (missionDescription is MissionDescriptionVideo)
            GuiMenuLoadingLevel.LevelToLoad = ((MissionDescriptionVideo)missionDescription).VideoHeader.Map;
        else
            GuiMenuLoadingLevel.LevelToLoad = missionDescription.Level;

        MissionDescription = missionDescription;

        if (missionDescription is MissionDescriptionTrainingFreeFly)
        {
            // Appends rather than replaces; after LoadMenuLevelForCurrentUser sets Description to
            // null, the concatenation yields just the hint.
            GuiMenuLoadingLevel.Description += string.Format("{0}", GetHint());
        }
        else
        {
            GuiMenuLoadingLevel.Description = missionDescription.Description;
        }

        CommonGameObject.Instance.IsCalibrated = false;
        LoadLevel(GuiMenuLoadingLevel.LevelToLoad.ToString());
        DialogsHelper.CurrentDialog = GameDialog.Game;
        GuiMenuLoadingLevel.ClickEnabled = false;
        // RpcSetGameInfo later measures the remaining round time from this value.
        Options.StartTime = PhotonNetwork.time;
        isNeedToStartGame = true;
    }

    /// <summary>
    /// The integer Range excludes its maximum, so i runs from 1 to 47; for example 12 gives
    /// "Hint12". Enum.Parse throws if that name is not in LocalizationKey.
    /// </summary>
    public static string GetHint()
    {
        int i = UnityEngine.Random.Range(1, 48);
        string hintString = string.Format("Hint{0}", i);
        LocalizationKey key = (LocalizationKey)Enum.Parse(typeof(LocalizationKey), hintString);
        return LocalizationManager.ToLocalizedString(key);
    }

    /// <summary>
    /// Same flow as LoadTraining, but the description is always replaced and GameTypeMission is
    /// set; MissionDescription is still set, so StartGame uses the training path.
    /// </summary>
    public static void LoadMission(MissionDescriptionBase missionDescription, GameType type)
    {
        if (missionDescription is MissionDescriptionVideo)
            GuiMenuLoadingLevel.LevelToLoad = ((MissionDescriptionVideo)missionDescription).VideoHeader.Map;
        else
            GuiMenuLoadingLevel.LevelToLoad = missionDescription.Level;

        MissionDescription = missionDescription;
        GuiMenuLoadingLevel.Description = missionDescription.Description;

        CommonGameObject.Instance.IsCalibrated = false;
        LoadLevel(GuiMenuLoadingLevel.LevelToLoad.ToString());
        GameContent.GameTypeMission = GameType.Mission;
        GuiMenuLoadingLevel.ClickEnabled = false;
        DialogsHelper.CurrentDialog = GameDialog.Game;
        Options.StartTime = PhotonNetwork.time;
        isNeedToStartGame = true;
    }

    public static void SendChatMessage(string message)
    {
        PhotonRpcFunctions.AddChatMessage(UserId, message);
    }

    /// <summary>
    /// Remove then Add works as an insert-or-replace; Remove on a missing key does nothing.
    /// </summary>
    public static void UpdateUserName(int userId, string userName)
    {
        UserNames.Remove(userId);
        UserNames.Add(userId, userName);
    }
    #region RPC

    /// <summary>
    /// Applies the settings the master sent. Example: GameTime 300, StartTime 1000, Photon time
    /// 1295 gives timeLeft 5, so the player is sent back to the menu instead of joining.
    /// </summary>
    public static void RpcSetGameInfo(int playerTeam, string startRating, Vector3 startPoint, int map, int roundStake,
                               int gameType, int gameTime)
    {
        Options.SelectedLevel = (Level)map;
        Options.RoundStake = roundStake;
        Options.GameType = (GameType)gameType;
        Options.GameTime = gameTime;
        float timeLeft = (float)(Options.GameTime - (PhotonNetwork.time - Options.StartTime));
        UserStartDetails.Team = (Team)playerTeam;
        UserStartDetails.RespawnPoint = startPoint;

        if (timeLeft > 10)
        {
            if (GameContent.Instance != null)
            {
                CommonGameObject.Instance.DeactivateGui();
                GameContent.Instance.InitializeRating(startRating);
            }
            else
            {
                Debug.LogWarning("RpcSetGameInfo GameContent is not loaded");
                AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive), true);
                GoToMenu();
            }
        }
        else
        {
            Debug.LogWarning(string.Format("RpcSetGameInfo left {0} seconds", timeLeft));
            AlertHelper.AddNotification(LocalizationManager.ToLocalizedString(LocalizationKey.ServerIsInactive), false, 0);
            GoToMenu();
        }
    }

    /// <summary>
    /// Despite the name there is no visibility test; it keeps non-null actors whose _fraction
    /// equals the team's integer value.
    /// </summary>
    public static List<MActor> GetVisibleActors(Team team)
    {
        var list = new List<MActor>();
        List<MActor> actors = GetActorsList() ?? new List<MActor>();
        foreach (var actor in actors)
        {
            if (actor != null && actor._fraction == (int)team)
            {
                list.Add(actor);
            }
        }

        return list;
    }

    /// <summary>
    /// Coroutine run by the master or with a positive delay; the flag is false while waiting so
    /// UpdateGame cannot start early. A Photon time of 0 or less means the clock is not usable yet,
    /// so it retries. Otherwise it publishes "cjg" and "sgt" as room properties and sets the flag
    /// back so StartGame runs.
    /// </summary>
    public static IEnumerator NeedToStartGame(int sleep, bool needToStartGame)
    {
        isNeedToStartGame = needToStartGame;
        if (isNeedToStartGame)
        {
            if (PhotonNetwork.isMasterClient || sleep > 0)
            {
                isNeedToStartGame = false;
                yield return new WaitForSeconds(sleep);

                Options.StartTime = PhotonNetwork.time;
                if (Options.StartTime<=0)
                {
                    Debug.Log(string.Format("Options.StartTime ={0}", Options.StartTime));
                    // The retry passes sleep 1, which satisfies the sleep > 0 test even on a
                    // non-master client.
                    Instance.StartCoroutine(NeedToStartGame(1,true));
                }
                else
                {
                    isNeedToStartGame = true;
                    var room = PhotonNetwork.room;
                    var properties = new ExitGames.Client.Photon.Hashtable();
                    properties.Add("cjg", true);
                    properties.Add("sgt", Options.StartTime);

                    room.SetCustomProperties(properties);

                    CommonGameObject.Instance.DeactivateGui();
                }
                
            }
        }
    }

    /// <summary>
    /// Shows the GUI, stops game updates by nulling LoadLevelAsync, remembers the target and loads
    /// the Loading scene; Update continues the chain.
    /// </summary>
    public static void LoadLevel(string levelToLoad)
    {
        CommonGameObject.Instance.ActivateGui();
        LoadLevelAsync = null;
        levelToLoadAfrterLoadingScene = levelToLoad;
        loadLoadingLevelAsync = Application.LoadLevelAsync(Level.Loading.ToString());
    }

    /// <summary>
    /// A positive score counts as a kill of opponentUserId, zero or less as a crash of playerId;
    /// the opponent's death effect plays in both cases. Only the local pilot's profile counters
    /// change: frags or crashes as the scorer, deaths as the victim.
    /// </summary>
    public static void RpcAddScore(int playerId, int opponentUserId, int scoreToAdd)
    {
        if (GameContent.Instance != null)
        {
            Helicopter opponentHelicopter = GetHelicopter(opponentUserId);
            if (opponentHelicopter != null)
            {
                opponentHelicopter.ShowDeathEffect();
            }

            if (GameContent.Instance.PlayersRating != null)
            {
                if (scoreToAdd > 0)
                {
                    GameContent.Instance.PlayersRating.HitOpponent(playerId, opponentUserId);
                }
                else
                {
                    GameContent.Instance.PlayersRating.CollisionDeath(playerId);
                }
            }

            if (playerId == UserId)
            {
                if (scoreToAdd > 0)
                {
                    if (IsTrainingLoaded)
                    {
                        Profile.Pilot.Helicopter.FragsInSingleplayer++;
                    }
                    else
                    {
                        if (GameContent.Instance != null && GameContent.Instance.MineHelicopterRoundRewards != null)
                        {
                            // opponentHelicopter is the lookup above and may be null here.
                            GameContent.Instance.MineHelicopterRoundRewards.KillHelicopter(opponentHelicopter);
                        }

                        Profile.Pilot.Helicopter.FragsInMultiplayer++;
                        if (NetworkManager.IsConnectedToTournamentServer)
                        {
                            Profile.Pilot.Helicopter.FragsInTournament++;
                        }
                    }
                }
                else
                {
                    Profile.Pilot.Crashes++;
                }
            }
            else if (opponentUserId == UserId)
            {
                Profile.Pilot.Deaths++;
            }
        }
    }

    #endregion

    #region Unity
    /// <summary>
    /// The latest instance becomes Instance; DontDestroyOnLoad keeps it alive across the scene
    /// loads it drives.
    /// </summary>
    protected override void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(this);
    }

    [RPC]
    protected void RpcCanTryToConnentToTournament()
    {
    }

    /// <summary>
    /// Sends game info even when GameContent is absent, with Vector3.zero as the start point; a
    /// rating string is sent only for tournament ratings. An unmatched player resolves to id 0.
    /// </summary>
    [RPC]
    protected void RpcTournamentPlayerConnected(PhotonPlayer player, int profileUserId, string playerName)
    {
        if (AutoLoadedServer.TournamentGame != null)
        {
            int photonUserId = GetTournamentPlayerUserId(profileUserId, playerName);
            Team playerTeam = CalculatePlayerTeam();
            Vector3 startPoint = (GameContent.Instance != null)
                                     ? RespawnManager.Instance.GetRespawnPoint(photonUserId)
                                     : Vector3.zero;
            string startRating = string.Empty;
            if (GameContent.Instance != null && GameContent.Instance.PlayersRating != null
                && GameContent.Instance.PlayersRating.IsTournament)
            {
                startRating = GameContent.Instance.PlayersRating.GetRatingString();
            }

            PhotonRpcFunctions.SetGameInfo(player, (int)playerTeam, startRating, startPoint, (int)Options.SelectedLevel, Options.RoundStake,
                               (int)Options.GameType, Options.GameTime);
        }
    }

    /// <summary>
    /// The first scene goes through loadLoadingLevelAsync, but the target name is still unset, so
    /// the private LoadLevel does nothing when it completes.
    /// </summary>
    protected override void Start()
    {
        DialogsHelper.CurrentDialog = GameDialog.MainMenu;
        loadLoadingLevelAsync = Application.LoadLevelAsync(Version.CanRunGame ? Level.Menu.ToString() : Level.NotSupportedDevice.ToString());
    }

    /// <summary>
    /// Game updates run before the loading check, so a finished Loading scene is handled in the
    /// same frame after UpdateGame.
    /// </summary>
    protected override void Update()
    {
        if (LoadLevelAsync != null && LoadLevelAsync.isDone)
        {
            UpdateGame();
        }

        if (loadLoadingLevelAsync != null && loadLoadingLevelAsync.isDone)
        {
            // Nulled before the call so the second loading step runs once.
            loadLoadingLevelAsync = null;
            LoadLevel();
        }
    }  
#endregion
    private static Team CalculatePlayerTeam()
    {
        return Team.Undefined;
    }

    /// <summary>
    /// Keeps other players' helicopters whose renderer is visible, that lie less than 90 degrees
    /// from the camera's forward (so a target at 120 degrees, behind, is skipped) and whose line of
    /// sight has no layer-4 hit. The game camera is used when present, else Camera.main.
    /// </summary>
    private static List<Helicopter> GetVisibleHelicopters()
    {
        var list = new List<Helicopter>();
        var helicoptersList = GetHelicoptersList(null, true);
        foreach (var helicopter in helicoptersList)
        {
            if (helicopter != null && helicopter.UserId != UserId && helicopter.Model.BodyRenderer.isVisible)
            {
                var cameraTransform = (GameContent.Instance._gameCamera != null) ? GameContent.Instance._gameCamera.transform : Camera.main.transform;
                var helicopterPosition = helicopter.Model.Body.position;
                var vector = helicopterPosition - cameraTransform.position;
                var ourPosition = cameraTransform.position;
                if (Vector3.Angle(cameraTransform.forward, vector) < 90 && IsHelicopterVisible(ourPosition, vector))
                {
                    list.Add(helicopter);
                }
            }
        }

        return list;
    }

    /// <summary>
    /// Only nulls are removed; no visibility or team test is applied.
    /// </summary>
    private static List<MActor> GetVisibleActors()
    {
        List<MActor> actors = GetActorsList() ?? new List<MActor>();
        var visibleActors = actors.Where(h => h != null).ToList();
        return visibleActors;
    }
  
    /// <summary>
    /// Going through LoadLevel means the menu also passes the Loading scene, and Level.Menu skips
    /// the memory check.
    /// </summary>
    private static void LoadMenuLevelForCurrentUser()
    {
        GuiMenuLoadingLevel.LevelToLoad = Level.Menu;
        GuiMenuLoadingLevel.Description = null;

        DialogsHelper.CurrentDialog = GameDialog.MainMenu;
        LoadLevel(Level.Menu.ToString());
    }

    /// <summary>
    /// The profile is saved before leaving the Photon game. LoadMenuLevelForCurrentUser sets
    /// MainMenu as the dialog, and the last line overrides it with the requested menu.
    /// </summary>
    private void GoToMenu(GameDialog menuToLoadOnAwake)
    {
        CommonGameObject.Instance.IsCalibrated = true;
        CommonGameObject.Instance.ActivateGui();
        CommonGameObject.Instance.MenuToLoadOnAwake = menuToLoadOnAwake;
        // What the game added to the pilot (frags, deaths, shots, time flown) is saved as it is left.
        Profile.SynchronizeWithPlayerPrefs(true);
        PhotonNetworkManager.LeaveGame(null);
        LoadMenuLevelForCurrentUser();
        ClearGameData();
        MissionDescription = null;
        DialogsHelper.CurrentDialog = menuToLoadOnAwake;
    }

    /// <summary>
    /// When the timer ticks, indicators get helicopters visible on screen, while the radar gets
    /// every registered helicopter except the local one, including ones without a model.
    /// </summary>
    private void HighlightVisibleHelicopters()
    {
        if (timerEnemyIndicators.Tick(Time.deltaTime))
        {
            GuiManager.Instance.UpdateEnemyIndicators(GetVisibleHelicopters());
            var actors = HelicoptersInScene.Where(h => h.UserId != UserId).ToList();
            GuiManager.Instance.UpdateRadar(actors);
            timerEnemyIndicators.ResetTimer();       
        }
    }

    private void HighlightVisibleEnemies()
    {
        if (timerActorsIndicators.Tick(Time.deltaTime))
        {
            GuiManager.Instance.UpdateActorsRadar(GetVisibleActors());
            timerActorsIndicators.ResetTimer();
        }
    }

    /// <summary>
    /// Runs once the Loading scene is ready; the menu always loads, other levels need at least
    /// MinMemoryToLoadLevel free. On failure the alert shows free and required memory, and GoToMenu
    /// queues a menu load through the Loading scene again.
    /// </summary>
    private void LoadLevel()
    {
        if (!string.IsNullOrEmpty(levelToLoadAfrterLoadingScene))
        {
            CommonGameObject.Instance.FreeMemory();
            var freeMemory = StoreKitBinding.GetFreeMemory();
            if (freeMemory >= Options.MinMemoryToLoadLevel || levelToLoadAfrterLoadingScene == Level.Menu.ToString())
            {
                LoadLevelAsync = Application.LoadLevelAsync(levelToLoadAfrterLoadingScene);
                levelToLoadAfrterLoadingScene = string.Empty;
            }
            else
            {
                StoreKitBinding.LogEvent("NotEnoughMemory");
                AlertHelper.AddAlertWindow(LocalizationManager.ToLocalizedString(LocalizationKey.Notification), string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughMemory), freeMemory, Options.MinMemoryToLoadLevel));
                levelToLoadAfrterLoadingScene = string.Empty;
                GoToMenu();
            }
        }
    }

    /// <summary>
    /// One-shot: the flag is cleared first, then training or network content is loaded depending on
    /// MissionDescription.
    /// </summary>
    private void StartGame()
    {
        if (isNeedToStartGame)
        {
            isNeedToStartGame = false;

            if (IsTrainingLoaded)
            {
                GameContent.Instance.LoadTrainingLevel();
            }
            else
            {
                GameContent.Instance.LoadNetworkLevel();
            }

            DialogsHelper.CurrentDialog = GameDialog.Game;
        }
    }

    private void UpdateActiveGame()
    {
        HighlightVisibleHelicopters();
        HighlightVisibleEnemies();
    }

    /// <summary>
    /// The start waits until a Photon game is joined or training is loaded; indicator refreshes
    /// start only once the local helicopter exists and never in the frame that starts the game.
    /// </summary>
    private void UpdateGame()
    {
        if (GameContent.Instance != null)
        {
            if (isNeedToStartGame && (PhotonNetworkManager.IsJoinedGame || IsTrainingLoaded))
            {
                StartGame();
            }
            else if (GameContent.Instance.IsHelicopterInstantiated)
            {
                UpdateActiveGame();
            }
        }
    }
}
