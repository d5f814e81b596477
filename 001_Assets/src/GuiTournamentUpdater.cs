/*
 * Keeps the tournament data the menus show in step with the tournament server: the pilot's
 * unfinished tournaments, the tournaments open to join, and detailed records of a current and a
 * selected tournament. Awake sets the static Instance. Update starts the first active-list load,
 * then polls current and selected details on countdown timers that each response resets from
 * GetRefreshTime. Detail responses are parsed through WebRequestManager.InvokeInBackgroundThread,
 * stored in a static cache keyed by Id and announced through four events. Callbacks return early
 * once Instance is gone or GameContent.Instance exists, and times are compared against a server
 * clock estimated from TimeOffset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Plugins.LorroBexCenter.Web;
using Plugins.GameCenter.Web;
using Plugins.Tournament;
using TournamentUtils.Models;
using UnityEngine;

public class GuiTournamentUpdater : MonoBehaviour
{
    public static GuiTournamentUpdater Instance { get; private set; }

    public List<Tournament> ActiveTournaments;
    public List<Tournament> AvailableTournaments;
    public event ActiveTournamentsLoadedEventHandler ActiveTournamentsLoaded;
    public event AvailableTournamentsLoadedEventHandler AvailableTournamentsLoaded;
    public event CurrentTournamentLoadedEventHandler CurrentTournamentLoaded;
    public event SelectedTournamentLoadedEventHandler SelectedTournamentLoaded;
    public delegate void CurrentTournamentLoadedEventHandler(object sender);
    public delegate void ActiveTournamentsLoadedEventHandler(object sender);
    public delegate void AvailableTournamentsLoadedEventHandler(object sender);
    public delegate void SelectedTournamentLoadedEventHandler(object sender);

    /// <summary>
    /// Detailed tournaments with one entry per Id, since AddToCache replaces matches; static across
    /// instances, and Update drops its unfinished entries every 60 seconds.
    /// </summary>
    private static readonly List<Tournament> TournamentsCache = new List<Tournament>();
    /// <summary>
    /// Detailed record of the first unfinished tournament of the pilot, or null when there is none.
    /// </summary>
    public static Tournament CurrentTournament;
    public Tournament SelectedTournament;

    /// <summary>
    /// Guards the one-time initial LoadActiveTournaments call in Update.
    /// </summary>
    private bool activeLoaded;

    /// <summary>
    /// When the active list was last requested; repeat calls within two minutes skip the request.
    /// </summary>
    private static DateTime timeActiveTournament = DateTime.MinValue;
    /// <summary>
    /// Seconds until the next detail poll; Update sets it to 10 before each poll, and a response or
    /// cache hit then replaces it with GetRefreshTime.
    /// </summary>
    private float timerCurrentTournament;
    private float timerSelectedTournament;
    private float timerCacheClear;
    /// <summary>
    /// Tournament whose details LoadCurrentTournamentInfo fetches; set from the first active
    /// tournament.
    /// </summary>
    private Tournament tournamentToLoad;

    /// <summary>
    /// Pilot name seen at the last active-list load; a change forces a reload.
    /// </summary>
    private static string pilotName;
    /// <summary>
    /// Local clock minus server clock in milliseconds, and server time is taken as DateTime.Now
    /// minus this; e.g. a local clock 5 s ahead gives 5000.
    /// </summary>
    public static double TimeOffset;

    /// <summary>
    /// When a list exists, the call is not forced, the pilot is unchanged and the last request is
    /// under two minutes old (e.g. 90 seconds), it only re-raises ActiveTournamentsLoaded. The
    /// timestamp is stored before the request, so a failed request also starts the two-minute
    /// window.
    /// </summary>
    public static void LoadActiveTournaments(bool isForce = false)
    {
        if (Profile.Pilot == null)
        {
            return;
        }

        if (pilotName != Profile.Pilot.Name)
        {
            pilotName = Profile.Pilot.Name;
            isForce = true;
        }

        if (!isForce && Instance.ActiveTournaments != null)
        {
            if ((DateTime.Now - timeActiveTournament).TotalSeconds < 2*60)
            {
                Instance.InvokeActiveTournamentsLoaded();
                return;
            }
        }
        timeActiveTournament = DateTime.Now;

        TournamentRequests.GetUserTournaments(Profile.UserId, Profile.Pilot.Name, delegate(WwwRequest sender, string result)
        {
            // Drops the response if the updater was destroyed or game content was loaded
            // meanwhile.
            if (Instance == null || GameContent.Instance != null)
            {
                return;
            }
            if (sender.HasError)
            {
                GuiTournamentLoading.Instance.Hide();
                // An error hides the loading screen and shows the message; confirming it closes
                // the tournament menus.
                GuiTournamentMessage.Instance.ShowOk(sender.Error, ExitOnLoading);
                return;
            }

            List<Tournament> userTournaments = JsonUtils.DeserializeJsonList<Tournament>(result);
            if (!UnityUtils.JsonUtils.HasError(userTournaments))
            {
                // Clears and refills an existing list instead of replacing it, so earlier
                // references to the list see the new contents.
                if (Instance.ActiveTournaments == null)
                {
                    Instance.ActiveTournaments = new List<Tournament>();
                }
                else
                {
                    Instance.ActiveTournaments.Clear();
                }
                foreach (Tournament tournament in userTournaments)
                {
                    // Completed tournaments are left out, so they never appear in
                    // ActiveTournaments.
                    if (tournament.Status != TournamentStatus.Complete)
                    {
                        Instance.ActiveTournaments.Add(tournament);
                    }
                }

                // The first unfinished tournament becomes current and its details load with the
                // same force flag; if that tournament is still pending, or there is none, the
                // joinable list is loaded too.
                if (Instance.ActiveTournaments.Count > 0)
                {
                    Instance.tournamentToLoad = Instance.ActiveTournaments[0];
                    CurrentTournament = Instance.ActiveTournaments[0];
                    LoadCurrentTournamentInfo(isForce);
                    if (CurrentTournament.Status == TournamentStatus.Pending)
                    {
                        LoadAvailableTournaments();
                    }
                }
                else
                {
                    CurrentTournament = null;
                    Instance.tournamentToLoad = null;
                    LoadAvailableTournaments();
                }
                Instance.InvokeActiveTournamentsLoaded();
            }
            else
            {
                Debug.Log(userTournaments[0].Error);
            }
        });
    }

    private static void ExitOnLoading()
    {
        GuiTournamentMain.Hide();
    }

    /// <summary>
    /// Requests tournaments open to the pilot in the current tournament region, passing the region
    /// as an int. On success it replaces AvailableTournaments and raises its event; errors are only
    /// logged.
    /// </summary>
    public static void LoadAvailableTournaments()
    {
        if (Profile.Pilot == null)
        {
            return;
        }
        int countryCode = (int)NetworkManager.GetCurrentTournamentRegion();
        TournamentRequests.GetAvailableTournaments(Profile.UserId, Profile.Pilot.Name, countryCode, delegate(WwwRequest sender, string result)
        {
            if (Instance == null || GameContent.Instance != null)
            {
                return;
            }
            List<Tournament> tournaments = JsonUtils.DeserializeJsonList<Tournament>(result);
            if (!UnityUtils.JsonUtils.HasError(tournaments))
            {
                Instance.AvailableTournaments = tournaments;
                Instance.InvokeAvailableTournamentsLoaded();
            }
            else
            {
                Debug.Log(UnityUtils.JsonUtils.GetError(tournaments));
            }
        });
    }

    /// <summary>
    /// Without force, a cached record of tournamentToLoad is used, no request is sent, and the
    /// selection is synced if it has the current Id. Otherwise the details are fetched and parsed,
    /// and a valid result becomes CurrentTournament with a new timer. The event, cache update and
    /// selection sync happen in the second delegate.
    /// </summary>
    public static void LoadCurrentTournamentInfo(bool isForce = false)
    {
        if (Instance.tournamentToLoad == null)
        {
            return;
        }

        if (!isForce && CheckTournamensCacheCurrent(Instance.tournamentToLoad))
        {
            if (Instance.SelectedTournament != null && Instance.SelectedTournament.Id == CurrentTournament.Id)
            {
                Instance.SelectedTournament = CurrentTournament;
                Instance.InvokeSelectedTournamentLoaded();
            }
            return;
        }

        TournamentRequests.GetTournamentDetails(Instance.tournamentToLoad.Id, delegate(WwwRequest sender, string result)
        {
            if (IsInstanceNull || GameContent.Instance != null)
            {
                return;
            }

            WebRequestManager.InvokeInBackgroundThread(
                delegate
                {
                    var tournament = JsonUtils.DeserializeJsonBase<Tournament>(result);
                    // Checked again after parsing, because the updater or game content may have
                    // changed while the request ran; ReferenceEquals avoids Unity's overloaded
                    // equality.
                    if (IsInstanceNull || !ReferenceEquals(GameContent.Instance, null))
                    {
                        return;
                    }

                    if (!tournament.HasError)
                    {
                        CurrentTournament = tournament;
                        Instance.timerCurrentTournament = GetRefreshTime(CurrentTournament);
                    }
                    else
                    {
                        Debug.Log(tournament.Error);
                    }
                },
                delegate
                {
                    if (IsInstanceNull || GameContent.Instance != null)
                    {
                        return;
                    }
                    // On a parse error CurrentTournament keeps its earlier value, and that value
                    // is then announced and re-cached.
                    if (CurrentTournament != null)
                    {
                        Instance.InvokeCurrentTournamentLoaded();
                        AddToCache(CurrentTournament);
                        if (Instance.SelectedTournament != null && Instance.SelectedTournament.Id == CurrentTournament.Id)
                        {
                            Instance.SelectedTournament = CurrentTournament;
                            Instance.InvokeSelectedTournamentLoaded();
                        }
                    }
                });
        });
    }

    /// <summary>
    /// Returns seconds until the next detail poll, default 10. An active game that has not started
    /// gives the time to its start plus 3. Otherwise a pending game gives Duration minus seconds
    /// since its start plus 3, e.g. 300 - 100 + 3 = 203. With neither, a pending tournament waits
    /// for registration close plus 10 (capped at 60), or 20 once closed; an active one waits for
    /// its start plus 10; a complete one gets float.MaxValue.
    /// </summary>
    public static float GetRefreshTime(Tournament tournament)
    {
        float refreshTime = 10;
        TournamentGame activeGame = null;
        TournamentGame pendingGame = null;
        if (tournament.Games != null)
        {
            activeGame = tournament.Games.FirstOrDefault(g => g.Status == TournamentGameStatus.Active);
            pendingGame = tournament.Games.FirstOrDefault(g => g.Status == TournamentGameStatus.Pending);
        }
        if (activeGame != null)
        {
            // Game times are marked UTC and converted to local time to match the server clock
            // estimate, which is built from DateTime.Now.
            var startGameTime = DateTime.SpecifyKind(activeGame.StartTime, DateTimeKind.Utc).ToLocalTime();
            var serverCurrentTime = DateTime.Now - TimeSpan.FromMilliseconds(TimeOffset);
            if (serverCurrentTime < startGameTime)
            {
                refreshTime = (float)(startGameTime - serverCurrentTime).TotalSeconds + 3;
            }
        }
        if (activeGame == null && pendingGame != null)
        {
            var startGameTime = DateTime.SpecifyKind(pendingGame.StartTime, DateTimeKind.Utc).ToLocalTime();
            var serverCurrentTime = DateTime.Now - TimeSpan.FromMilliseconds(TimeOffset);
            refreshTime = pendingGame.Duration - (float)(serverCurrentTime - startGameTime).TotalSeconds + 3;
        }
        if (activeGame == null && pendingGame == null)
        {
            switch (tournament.Status)
            {
                case TournamentStatus.Pending:
                    var startRegistrationTime = DateTime.SpecifyKind(tournament.RegistrationTillTime, DateTimeKind.Utc).ToLocalTime();
                    var serverCurrentTime = DateTime.Now - TimeSpan.FromMilliseconds(TimeOffset);
                    if (serverCurrentTime < startRegistrationTime)
                    {
                        // E.g. registration closing in 20 s gives 30; closing in 120 s gives 130,
                        // capped at 60.
                        refreshTime = Mathf.Min((float)(startRegistrationTime - serverCurrentTime).TotalSeconds + 10, 60);
                    }
                    else
                    {
                        refreshTime = 20;
                    }
                    break;
                case TournamentStatus.Active:
                    startRegistrationTime = DateTime.SpecifyKind(tournament.StartTime, DateTimeKind.Utc).ToLocalTime();
                    serverCurrentTime = DateTime.Now - TimeSpan.FromMilliseconds(TimeOffset);
                    if (serverCurrentTime < startRegistrationTime)
                    {
                        refreshTime = (float)(startRegistrationTime - serverCurrentTime).TotalSeconds + 10;
                    }
                    break;
                case TournamentStatus.Complete:
                    refreshTime = float.MaxValue;
                    break;
            }
        }

        return refreshTime;
    }

    /// <summary>
    /// ReferenceEquals bypasses Unity's overloaded ==, which also reports destroyed objects as
    /// null; this checks only whether OnDestroy has cleared the reference.
    /// </summary>
    public static bool IsInstanceNull
    {
        get { return ReferenceEquals(Instance, null); }
    }

    /// <summary>
    /// When the selection is the current tournament, it copies the current record, but only once
    /// that record has a player list, and sends no request of its own; LoadCurrentTournamentInfo
    /// later syncs the selection. Otherwise a cache hit is used, or the details are fetched.
    /// </summary>
    public static void LoadSelectedTournamentInfo()
    {
        if (Instance == null || Instance.SelectedTournament == null)
        {
            return;
        }
        if (CurrentTournament != null && Instance.SelectedTournament.Id == CurrentTournament.Id)
        {
            if (CurrentTournament.Players != null)
            {
                Instance.SelectedTournament = CurrentTournament;
                Instance.InvokeSelectedTournamentLoaded();
            }
            return;
        }

        if (CheckTournamensCache(Instance.SelectedTournament))
        {
            return;
        }

        TournamentRequests.GetTournamentDetails(Instance.SelectedTournament.Id, delegate (WwwRequest sender, string result)
        {
            if (IsInstanceNull || GameContent.Instance != null)
            {
                return;
            }

            // Declared outside both delegates so the second one sees what the first parsed.
            Tournament tournament = null;
            WebRequestManager.InvokeInBackgroundThread(
                delegate
                {
                    tournament = JsonUtils.DeserializeJsonBase<Tournament>(result);
                    if (IsInstanceNull || !ReferenceEquals(GameContent.Instance, null))
                    {
                        return;
                    }

                    if (!tournament.HasError)
                    {
                        Instance.SelectedTournament = tournament;
                        Instance.timerSelectedTournament = GetRefreshTime(Instance.SelectedTournament);
                    }
                    else
                    {
                        Debug.Log(tournament.Error);
                    }
                },
                delegate
                {
                    if (IsInstanceNull || GameContent.Instance != null)
                    {
                        return;
                    }
                    // Only a valid result is cached, but the event is raised in both cases.
                    if (tournament != null && !tournament.HasError)
                    {
                        AddToCache(tournament);
                    }
                    Instance.InvokeSelectedTournamentLoaded();
                });
        });
    }

    /// <summary>
    /// Replaces any cached record with the same Id, keeping one entry per tournament.
    /// </summary>
    public static void AddToCache(Tournament tournamentDetailed)
    {
        Tournament tournament = TournamentsCache.Find(t => t.Id == tournamentDetailed.Id);
        if (tournament != null)
        {
            TournamentsCache.Remove(tournament);
        }

        TournamentsCache.Add(tournamentDetailed);
    }

    public static void RemoveFromCache(Tournament tournamentDetailed)
    {
        Tournament tournament = TournamentsCache.Find(t => t.Id == tournamentDetailed.Id);
        if (tournament != null)
        {
            TournamentsCache.Remove(tournament);
        }
    }

    public static Tournament GetCache(int tournamentId)
    {
        return TournamentsCache.Find(t => t.Id == tournamentId);
    }

    /// <summary>
    /// On a hit, makes the cached record the selection, resets its poll timer from GetRefreshTime
    /// and raises SelectedTournamentLoaded.
    /// </summary>
    private static bool CheckTournamensCache(Tournament selectedTournament)
    {
        bool isCache = false;
        Tournament tournament = TournamentsCache.Find(t => t.Id == selectedTournament.Id);
        if (tournament != null)
        {
            Instance.SelectedTournament = tournament;
            Instance.timerSelectedTournament = GetRefreshTime(Instance.SelectedTournament);
            Instance.InvokeSelectedTournamentLoaded();
            isCache = true;
        }
        return isCache;
    }

    /// <summary>
    /// On a hit, makes the cached record current, resets its poll timer from GetRefreshTime and
    /// raises CurrentTournamentLoaded.
    /// </summary>
    private static bool CheckTournamensCacheCurrent(Tournament currentTournament)
    {
        bool isCache = false;
        Tournament tournament = TournamentsCache.Find(t => t.Id == currentTournament.Id);
        if (tournament != null)
        {
            CurrentTournament = tournament;
            Instance.timerCurrentTournament = GetRefreshTime(CurrentTournament);
            Instance.InvokeCurrentTournamentLoaded();
            isCache = true;
        }
        return isCache;
    }

    /// <summary>
    /// On resume the current tournament is fetched again with force, bypassing the cache.
    /// </summary>
    protected void OnApplicationPause(bool isPause)
    {
        if (!isPause)
        {
            LoadCurrentTournamentInfo(true);
        }
    }

    protected void OnDestroy()
    {
        Instance = null;
    }

    protected void Awake()
    {
        Instance = this;
    }

    protected void Start()
    {
        // Measures TimeOffset once from the server's UTC time; if the request fails the offset
        // stays 0 and the local clock serves as server time.
        TournamentRequests.GetServerUtcDateTime(delegate(WwwRequest sender, string result)
        {
            if (sender.HasError == false)
            {
                DateTime serverDateTime = JsonUtils.DeserializeJson<DateTime>(result);
                serverDateTime = DateTime.SpecifyKind(serverDateTime, DateTimeKind.Utc).ToLocalTime();
                TimeOffset = (DateTime.Now - serverDateTime).TotalMilliseconds;
            }
        });
    }

    protected void Update()
    {
        // Polling pauses while game content exists, the profile has no pilots or there is no
        // connection.
        if (GameContent.Instance != null || Profile.NoPilots || !NetworkManager.IsInternetAvailable)
        {
            return;
        }

        if (!activeLoaded)
        {
            activeLoaded = true;
            LoadActiveTournaments();
        }

        Instance.timerCurrentTournament -= Time.deltaTime;
        if (Instance.timerCurrentTournament <= 0)
        {
            // Set to 10 before the load, so a failed or dropped request is retried after 10
            // seconds; a cache hit or valid response replaces it through GetRefreshTime.
            Instance.timerCurrentTournament = 10;
            LoadCurrentTournamentInfo();
        }

        Instance.timerSelectedTournament -= Time.deltaTime;
        if (Instance.timerSelectedTournament <= 0)
        {
            Instance.timerSelectedTournament = 10;
            LoadSelectedTournamentInfo();
        }

        timerCacheClear -= Time.deltaTime;

        // The timer starts at 0, so the first frame also clears the cache; only unfinished
        // tournaments are dropped, and completed ones stay cached.
        if (timerCacheClear < 0)
        {
            TournamentsCache.RemoveAll(tournament => tournament.Status != TournamentStatus.Complete);
            timerCacheClear = 60;
        }
    }

    /// <summary>
    /// Copies the delegate before the null check so an unsubscribe in between cannot leave a null
    /// to call; the other three Invoke methods use the same pattern.
    /// </summary>
    private void InvokeActiveTournamentsLoaded()
    {
        ActiveTournamentsLoadedEventHandler handler = ActiveTournamentsLoaded;
        if (handler != null)
        {
            handler(this);
        }
    }

    private void InvokeAvailableTournamentsLoaded()
    {
        AvailableTournamentsLoadedEventHandler handler = AvailableTournamentsLoaded;
        if (handler != null)
        {
            handler(this);
        }
    }

    private void InvokeCurrentTournamentLoaded()
    {
        CurrentTournamentLoadedEventHandler handler = CurrentTournamentLoaded;
        if (handler != null)
        {
            handler(this);
        }
    }

    private void InvokeSelectedTournamentLoaded()
    {
        SelectedTournamentLoadedEventHandler handler = SelectedTournamentLoaded;
        if (handler != null)
        {
            handler(this);
        }
    }
}
