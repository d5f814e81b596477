/*
 * Keeps one rating record per player id for a single round. Hits and crashes change ratings and
 * counters, and a running damage-weighted total is kept in allHits. The whole state round-trips
 * through a delimited string so peers can resynchronise. A countdown driven by Tick, SetLeftTime
 * or SynkRating raises RoundFinished once the time reaches zero. CalculateExperience then sorts
 * the records, turns them into experience and money for the local pilot and updates its
 * statistics; on the auto-loaded tournament server it fills the tournament's results, posts them
 * and quits the application.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils.GameVideo;
using Irrelevant.Assets.Scripts.GUI;
using Irrelevant.Assets.Scripts.World.Players;
using Plugins.GameCenter.Web;
using Plugins.Tournament;
using Scripts.Utils;
using TournamentUtils.Models;
using UnityEngine;
using UnityUtils;
using UnityUtils.Secure;

namespace Assets.Scripts.World.Players
{
    /// <summary>
    /// Рейтинг
    /// </summary>
    public class PlayersRating
    {
        /// <summary>
        /// Separates rating, hit count, death count and availability inside one player entry of the
        /// rating string.
        /// </summary>
        private const char EnumerationDelimiter = ',';
        /// <summary>
        /// Фиксированные очки за попадание в вертолет
        /// </summary>
        private const int HelicopterHitExperience = 500;
        /// <summary>
        /// Separates player entries, both in the full rating string and in the "id:value" table
        /// read by the static GetRatingTable.
        /// </summary>
        private const char ItemsDelimiter = ';';
        /// <summary>
        /// Максимальное количество поражений вертолета по рейтингу
        /// </summary>
        private const int MaxHitRating = 2;
        /// <summary>
        /// Максимальная выплата за раунд
        /// </summary>
        private const int MaxRoundExperience = 26000;
        /// <summary>
        /// Минимальная выплата за раунд, если нет ни одного попадания
        /// </summary>
        private const int MinRoundExperience = 1000;
        /// <summary>
        /// Separates the player list from the allHits total at the end of the rating string.
        /// </summary>
        private const char RatingDelimiter = '|';
        /// <summary>
        /// Стартовый рейтинг
        /// </summary>
        private const int StartRating = 0;
        /// <summary>
        /// Separates a player id from its values.
        /// </summary>
        private const char ValuesDelimiter = ':';
        /// <summary>
        /// Штраф за недоступность пилота
        /// </summary>
        private readonly float penaltyForUnavalability;
        /// <summary>
        /// Суммарное количество поражений всех вертолетов
        /// </summary>
        private long allHits;

        /// <summary>
        /// Rating records keyed by player id. ParseAndSetRating replaces the whole dictionary, so
        /// records fetched before a parse are no longer part of it afterwards.
        /// </summary>
        private Dictionary<int, RatingRecord> players;
        
        /// <summary>
        /// Количество попыток сохранения игры
        /// </summary>
        private int storeTournamentGameResultsAttentions;

        /// <summary>
        /// Backing value for LeftGameTime. FinishRound and CalculateExperience write zero here
        /// directly, which skips the setter's finish logic.
        /// </summary>
        private float leftGameTime = float.MaxValue;

        /// <summary>
        /// Static, so messages from every instance collect in one list. The crash and hit handlers
        /// add to it only while AutoLoadedServer.TournamentGame is set.
        /// </summary>
        public static List<MessageFrameData> FrameMessages = new List<MessageFrameData>();

        /// <summary>
        /// Static "id:rating;..." snapshot that UpdateRatingTable rebuilds on the tournament
        /// server.
        /// </summary>
        public static string FrameRating = string.Empty;
        /// <summary>
        /// Raised by FinishRound, with this instance as sender.
        /// </summary>
        public event EventHandler RoundFinished;

        /// <summary>
        /// Default crash handler. The sender must be the crashed Helicopter, which OnUserCrashed
        /// supplies. It always posts a localized GUI message and, on a tournament server, also
        /// queues a frame message.
        /// </summary>
        public event EventHandler UserCrashed =
            (o, e) =>
            {
                var user = ((Helicopter)o).UserName;
                if (AutoLoadedServer.TournamentGame != null)
                {
                    FrameMessages.Add(new MessageFrameData()
                                          {
                                              MessageType = GuiMessageType.UserCrashed,
                                              MessageParams = new[] { user }
                                          });
                }
                GuiManager.Instance.AddMessage(
                    string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.UserCrashed), user));
            };

        /// <summary>
        /// Default hit handler. It reads the attacker and victim from the event args rather than
        /// from the sender.
        /// </summary>
        public event EventHandler<UserHitEventArgs> UserHit =
            (o, e) =>
            {
                if (AutoLoadedServer.TournamentGame != null)
                {
                    FrameMessages.Add(new MessageFrameData()
                                          {
                                              MessageType = GuiMessageType.UserHit,
                                              MessageParams = new[] { e.Helicopter.UserName, e.OpponentHelicopter.UserName }
                                          });
                }
                // The UserKilled text gets the attacker's name as {0} and the victim's name as
                // {1}.
                GuiManager.Instance.AddMessage(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.UserKilled), 
                    e.Helicopter.UserName, e.OpponentHelicopter.UserName));
            };

        /// <summary>
        /// Non-tournament constructor. A startRating in the GetRatingString format restores every
        /// record; without one, records are seeded from the helicopter list instead.
        /// </summary>
        public PlayersRating(List<Helicopter> helicopters,
                             float leftTime,
                             string startRating = null)
        {
            GuiManager.Instance.ShowTimer(true);
            // Set before any record exists. A leftTime of zero or less finishes the round at once,
            // before any RoundFinished subscriber can be attached.
            LeftGameTime = leftTime;
            ParseAndSetRating(startRating);
            if (string.IsNullOrEmpty(startRating))
            {
                // Seeds a fresh round. players is still empty here, so UpdatePlayers proceeds
                // whenever the list is non-empty.
                UpdatePlayers(helicopters);
            }
            var mineHelicopter = PlayerFactory.GetMineHelicopter();
            // Needs the local helicopter from PlayerFactory to exist at this point.
            RoundRewards.Init((int)(mineHelicopter.Rank), mineHelicopter.HelicopterInfo.MaxHitPoints.Value);
            IsTrainingFreeFlyMission = PlayerFactory.IsTrainingFreeFlyMission;
        }

        /// <summary>
        /// Tournament constructor. Records come from the tournament's player list rather than from
        /// helicopters in the scene.
        /// </summary>
        public PlayersRating(TournamentGame tournamentGame)
        {
            leftGameTime = float.MaxValue;
            UserCrashed =
               (o, e) =>
               {
                   var user = ((Helicopter)o).UserName;
                   if (AutoLoadedServer.TournamentGame != null)
                   {
                       FrameMessages.Add(new MessageFrameData()
                                             {
                                                 MessageType = GuiMessageType.UserCrashed,
                                                 MessageParams = new[] { user }
                                             });
                   }
                   GuiManager.Instance.AddMessage(
                       string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.UserCrashed), user));
               };

            UserHit =
                (o, e) =>
                {
                    if (AutoLoadedServer.TournamentGame != null)
                    {
                        FrameMessages.Add(new MessageFrameData()
                                              {
                                                  MessageType = GuiMessageType.UserHit,
                                                  MessageParams = new[] { e.Helicopter.UserName, e.OpponentHelicopter.UserName }
                                              });
                    }
                    GuiManager.Instance.AddMessage(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.UserKilled),
                        e.Helicopter.UserName, e.OpponentHelicopter.UserName));
                };

            Tournament = tournamentGame;

            // Restores the local helicopter's ammunition and hit points only when the saved state
            // belongs to this tournament game id.
            if (Helicopter.MineHelicopter != null && 
                Helicopter.MineHelicopterGameState.TournamentGameId == Tournament.Id)
            {
                Helicopter.MineHelicopter.HelicopterInfo.AutoAimingRockets = Helicopter.MineHelicopterGameState.AutoAimingRockets;
                Helicopter.MineHelicopter.HelicopterInfo.Rockets = Helicopter.MineHelicopterGameState.Rockets;
                Helicopter.MineHelicopter.HelicopterInfo.Bullets = Helicopter.MineHelicopterGameState.Bullets;
                Helicopter.MineHelicopter.HelicopterInfo.HitPoints = Helicopter.MineHelicopterGameState.HitPoints;
            }

            GuiManager.Instance.ShowTimer(true);
            LeftGameTime = tournamentGame.Duration;
            // Equals 9 / Duration, e.g. 0.015 for a Duration of 600. It is subtracted from each
            // absent player on every UpdatePlayers call that finds a count mismatch.
            penaltyForUnavalability = 6.0f / (Tournament.Duration) * 1.5f;

            // An empty string only creates a fresh, empty record dictionary.
            ParseAndSetRating(string.Empty);

            // Every tournament player starts with a zero-rating record, even if not yet in the
            // scene.
            foreach (var player in tournamentGame.Players)
            {
                InitializePlayer(player.Id);
            }
            UpdateRatingTable();

            if (AutoLoadedServer.TournamentGame != null)
            {
                // Video capture runs only on the auto-loaded tournament server. The file is named
                // after the tournament game id plus ".cv", and the header maps each player id
                // string to its pilot name.
                VideoHelper.StartVideoCapturing(Path.Combine(@"c:\chaos\TournamentServer\Game", AutoLoadedServer.TournamentGame.Id + ".cv"),
                                                new VideoHeader()
                                                    {
                                                        Map = Options.SelectedLevel,
                                                        ProtocolVersion = 1,
                                                        Framerate = 15,
                                                        Players = AutoLoadedServer.TournamentGame.Players.ToDictionary(player => player.Id.To(string.Empty), player => player.PilotName)
                                                    });
            }
        }

        public bool IsTournament
        {
            get { return Tournament != null; }
        }

        public bool IsTrainingFreeFlyMission { get; private set; }

        public bool IsUserCustomServer { get; set; }

        public float LeftGameTime
        {
            get { return leftGameTime; }
            private set
            {
                leftGameTime = value;
                // Any value at or below zero calls FinishRound, which writes zero to the field and
                // raises RoundFinished. A later Tick drives the value below zero again and raises
                // the event once more.
                if (leftGameTime <= 0f)
                {
                    FinishRound();
                }
                else
                {
                    // Truncates toward zero, e.g. 59.7 becomes 59.
                    var timerValue = (int)leftGameTime;
                    // The shown time changes only when the fractional part exceeds 0.1. With 59.7
                    // the difference is 0.7, so 59 is shown; with 59.05 both LeftTime and the
                    // timer stay as they were.
                    if (Math.Abs(timerValue - LeftGameTime) > 0.1f)
                    {
                        LeftTime = timerValue;
                        GuiManager.Instance.SetTimer(LeftTime);
                    }
                }
            }
        }

        public int LeftTime { get; private set; }

        public int PlayersCount
        {
            get
            {
                return players != null ? players.Count : 0;
            }
        }

        public TournamentGame Tournament { get; private set; }

        /// <summary>
        /// Parses "id:value;id:value" into a table, e.g. "4:1.5;7:2" gives {4: 1.5, 7: 2}. Null or
        /// empty input returns null, not an empty table. An unparseable id becomes 0, because
        /// TryParse writes 0 on failure. Items without a ':' are skipped, and a repeated id makes
        /// Add throw. Values go through Convert.ToSingle with the current culture.
        /// </summary>
        public static Dictionary<int, float> GetRatingTable(string tournamentRatingString)
        {
            Dictionary<int, float> regionRatingTable = null;
            if (!string.IsNullOrEmpty(tournamentRatingString))
            {
                var regionRatings = tournamentRatingString.Split(ItemsDelimiter);
                regionRatingTable = new Dictionary<int, float>(regionRatings.Length);
                foreach (var regionPartStr in regionRatings)
                {
                    var regionPart = regionPartStr.Split(ValuesDelimiter);
                    if (regionPart.Length >= 2)
                    {
                        int regionId;
                        int.TryParse(regionPart[0], out regionId);
                        regionRatingTable.Add(regionId, Convert.ToSingle(regionPart[1]));
                    }
                }
            }
            return regionRatingTable;
        }

        /// <summary>
        /// Ends the round: zeroes the timer, replaces the records from ratingString and builds a
        /// result per player. On the auto-loaded tournament server it only stops video and stores
        /// results, returning an empty dictionary. An empty table also returns an empty dictionary.
        /// </summary>
        public Dictionary<int, RoundResult> CalculateExperience(string ratingString, out Team winTeam)
        {
            // Базовый опыт за раунд зависит от того, тренировочная миссия или нет
            int roundExperienceBase = PlayerFactory.IsTrainingFreeFlyMission ? (MaxRoundExperience * 1/2): MaxRoundExperience;
            // Training uses 13000 as the base (26000 * 1 / 2 in integer math) and 500 instead of
            // 1000 as the floor.
            int minRoundExperience = PlayerFactory.IsTrainingFreeFlyMission ? HelicopterHitExperience : MinRoundExperience;

            // выставляем таймер на 0 вручную, если вдруг он не дошел
            GuiManager.Instance.SetTimer(0);

            // Written to the field rather than through LeftGameTime, so FinishRound and
            // RoundFinished do not run again here.
            leftGameTime = 0f;
            LeftTime = 0;
            ParseAndSetRating(ratingString);
            var roundResults = new Dictionary<int, RoundResult>();
            List<KeyValuePair<int, RatingRecord>> ratingTable = GetRatingTable(out winTeam);
            if (AutoLoadedServer.IsAutoLoadedServer && IsTournament)
            {
                VideoHelper.StopVideoCapturing();
                StoreTournamentGameResults(ratingTable);
            } else if (ratingTable.Count > 0)
            {
                if (IsTournament)
                {
                    // CollectGameResults removes non-tournament players from ratingTable itself,
                    // so the experience loop below only sees tournament players.
                    CollectGameResults(ratingTable);
                }
                // The table is sorted highest first, so this is the absolute value of the lowest
                // rating. Adding it to every rating below lifts a negative lowest rating to
                // exactly zero.
                float firstPlayerRating = Mathf.Abs(ratingTable[ratingTable.Count - 1].Value.Rating);
                // Rises from the floor toward the base as allHits grows. With allHits 0 the result
                // is exactly minRoundExperience, e.g. 1000. A larger Options.RoundStake makes the
                // approach to the base slower.
                float roundExperience = roundExperienceBase - (roundExperienceBase - minRoundExperience) *
                                        Mathf.Pow(1 + 1f / Options.RoundStake, -allHits);
                var mineHelicopter = PlayerFactory.GetMineHelicopter();
                if (mineHelicopter != null)
                {
                    // Both multipliers come from the local helicopter's model and are applied to
                    // every player's result.
                    var expMultiplier = RankHelper.GetHelicopterExperienceMultiplier(
                        mineHelicopter.HelicopterModelType.GetValueOrDefault());
                    var moneyMultiplier = RankHelper.GetHelicopterMoneyMultiplier(
                        mineHelicopter.HelicopterModelType.GetValueOrDefault());

                    var helicopters = PlayerFactory.GetHelicoptersDictionary();
                    foreach (var ratingRecordPair in ratingTable)
                    {
                        var id = ratingRecordPair.Key;
                        // Players that have a record but no helicopter in PlayerFactory get no
                        // result.
                        if (helicopters.ContainsKey(id))
                        {
                            var player = helicopters[id];
                            var playerRating = ratingRecordPair.Value.Rating + firstPlayerRating;
                            // Applies the same curve per player, where a shifted rating of 0 gives
                            // the floor. Example: roundExperience 10000, floor 1000 and shifted
                            // rating 2 give 10000 - 9000 / 1.96 ≈ 5408, before the multiplier.
                            var exp = (roundExperience - (roundExperience - minRoundExperience) * Mathf.Pow(1.4f, -playerRating)) * expMultiplier;
                            var money = Mathf.RoundToInt(exp * moneyMultiplier);

                            roundResults.Add(id, new RoundResult()
                                                     {
                                                         Experience = exp,
                                                         Money = money,

                                                         HitCount = ratingRecordPair.Value.HitCount,
                                                         DeathCount = ratingRecordPair.Value.DeathCount,
                                                         Team = player.PlayerTeam,
                                                         Rank = player.Rank,
                                                         HelicopterModel = player.HelicopterModelType,
                                                         UserName = player.UserName,
                                                         ProfileUserId = player.ProfileUserId,
                                                         FacebookUserId = player.FacebookUserId,
                                                         UserColor = player.UserId == -1 ? ColorHelper.AlmostWhiteColor : GuiColorManager.GetColorById(player.UserId)
                                                     });
                        }
                    }
                }
                // Only the local pilot's entries change the profile.
                AddExperienceAndMoney(roundResults, winTeam);
                // Win and loss counters are skipped for free-fly training and for user custom
                // servers.
                if (!PlayerFactory.IsTrainingFreeFlyMission && !IsUserCustomServer)
                {
                    CalculateGameStatistic(ratingTable);
                }
            }
            return roundResults;
        }

        /// <summary>
        /// A crash with no attacker. In the Standart game type the player loses its own
        /// CalculateRating factor (rating 0 loses 1 and becomes -1) and its death count rises.
        /// Other game types leave ratings unchanged.
        /// </summary>
        public void CollisionDeath(int playerId)
        {
            switch (Options.GameType)
            {
                case GameType.Standart:
                    var rating = CalculateRating(playerId);
                    AddRating(playerId, -rating);
                    break;
            }
            
            var helicopter = PlayerFactory.GetHelicopter(playerId);
            if (helicopter != null)
            {
                OnUserCrashed(helicopter);
                if (helicopter.IsMine)
                {
                    // Null stands where HitOpponent passes the attacker's id.
                    RoundRewards.AddDeath(null);
                }
            }
            UpdateRatingTable();
        }

        /// <summary>
        /// Writes the field directly, so the LeftGameTime setter does not call back into this
        /// method.
        /// </summary>
        public void FinishRound()
        {
            leftGameTime = 0f;
            OnRoundFinished(new EventArgs());
        }

        /// <summary>
        /// Serialises all records as "id:rating,hits,deaths,available;..." followed by "|allHits",
        /// which is the format ParseAndSetRating reads. Example: id 3 with rating 1.5, 2 hits, 1
        /// death and available, plus allHits 40, gives "3:1.5,2,1,True|40". With no records only
        /// "|allHits" is written.
        /// </summary>
        public string GetRatingString()
        {
            var sb = new StringBuilder();
            if (players != null)
            {
                var isFirst = true;
                foreach (var recordPair in players)
                {
                    // The rating and counts are written with the invariant number format,
                    // the same one used when parsing.
                    sb.AppendFormat(CultureInfo.InvariantCulture, "{0}{1}{2}{3}{4}{5}{4}{6}{4}{7}",
                                    isFirst ? string.Empty : ItemsDelimiter.ToString(CultureInfo.InvariantCulture),
                                    recordPair.Key,
                                    ValuesDelimiter,
                                    recordPair.Value.Rating,
                                    EnumerationDelimiter,
                                    recordPair.Value.HitCount,
                                    recordPair.Value.DeathCount,
                                    recordPair.Value.IsAvailable);
                    isFirst = false;
                }
            }
            // allHits is formatted without an explicit culture, unlike the entries above.
            sb.AppendFormat("{0}{1}", RatingDelimiter, allHits);
            return sb.ToString();
        }

        /// <summary>
        /// Copies the records and sorts them by rating, highest first. List.Sort is not stable, so
        /// equal ratings come out in no fixed order. Throws when players is null.
        /// </summary>
        public List<KeyValuePair<int, RatingRecord>> GetRatingTable(out Team winTeam)
        {
            List<KeyValuePair<int, RatingRecord>> ratingTable = players.ToList();
            ratingTable.Sort((o1, o2) => -o1.Value.Rating.CompareTo(o2.Value.Rating));
            winTeam = GetWinTeam();
            return ratingTable;
        }

        /// <summary>
        /// Adds the damage times the damaged player's factor to allHits, truncated toward zero:
        /// damage 10 with factor 0.444 adds 4. Calling CalculateRating also creates a record for an
        /// unknown id.
        /// </summary>
        public void Hit(int playerId, int damage)
        {
            var rating = CalculateRating(playerId);
            allHits += (long) (damage * rating);
        }

        /// <summary>
        /// The factor comes from the victim's rating before any change, so hitting a strong player
        /// is worth more. In Standart the attacker gains the full factor and the victim loses half.
        /// The victim's record is created by CalculateRating, but AddRating ignores an attacker
        /// without a record.
        /// </summary>
        public void HitOpponent(int playerId, int opponentPlayerId)
        {
            var rating = CalculateRating(opponentPlayerId);
            var helicopter = PlayerFactory.GetHelicopter(playerId);
            var opponentHelicopter = PlayerFactory.GetHelicopter(opponentPlayerId);
            if (helicopter != null && opponentHelicopter != null && helicopter.IsMine)
            {
                Team winTeam;
                // Read before the ratings change, so ratings[0] is the leader as it stood before
                // this hit.
                var ratings = GetRatingTable(out winTeam);
                if (!opponentHelicopter.IsAi)
                {
                    var firstPlayer = ratings[0];
                    RoundRewards.AddKill(firstPlayer.Key == opponentPlayerId, opponentPlayerId,
                                         (int)opponentHelicopter.Rank);
                }
            }

            switch (Options.GameType)
            {
                case GameType.Standart:
                    AddRating(playerId, rating);
                    AddRating(opponentPlayerId, -rating/2);
                    break;
            }
            if (helicopter != null && opponentHelicopter != null)
            {
                OnUserHit(new UserHitEventArgs() { Helicopter = helicopter, OpponentHelicopter = opponentHelicopter });
                if (helicopter.IsMine)
                {
                    // XP is factor × 500 × hit multiplier, halved in training. Factor 1 with equal
                    // model multipliers gives 500 × 2.51 = 1255.
                    var xp = Mathf.RoundToInt(rating * HelicopterHitExperience *
                                              GetHitMultiplier(helicopter, opponentHelicopter)*
                                              (PlayerFactory.IsTrainingFreeFlyMission ? 0.5f : 1f));
                    Profile.Pilot.AddExperience(xp);
                    GuiManager.Instance.AddMessage(string.Format("+{0} XP", xp));
                }
                
                if (opponentHelicopter.IsMine)
                {
                    RoundRewards.AddDeath(playerId);
                }
            }
            UpdateRatingTable();
        }

        /// <summary>
        /// Ids without a record are ignored.
        /// </summary>
        public void SetLastPosition(int userId, Vector3 position)
        {
            if (players.ContainsKey(userId))
            {
                players[userId].LastPosition = position;
            }
        }

        public void SetLeftTime(float leftTime)
        {
            LeftGameTime = leftTime;
        }

        /// <summary>
        /// The time is applied first, so a leftTime at or below zero finishes the round before the
        /// records are replaced.
        /// </summary>
        public void SynkRating(string ratingString, float leftTime)
        {
            LeftGameTime = leftTime;
            ParseAndSetRating(ratingString);
            UpdateRatingTable();
        }

        public void Tick(float time)
        {
            LeftGameTime -= time;
        }

        /// <summary>
        /// Does nothing when the helicopter count equals the record count. Outside tournaments it
        /// adds records for visible helicopters with a positive UserId, then drops records whose id
        /// matches no non-null helicopter. In tournaments it applies the absence penalty, using
        /// PlayerFactory.HelicoptersInScene rather than the list passed in.
        /// </summary>
        public void UpdatePlayers(List<Helicopter> helicopters)
        {
            if (helicopters.Count != players.Count)
            {
                if (!IsTournament)
                {
                    foreach (Helicopter helicopter in helicopters)
                    {                        
                        if (helicopter != null && helicopter.UserId > 0 &&
                            helicopter.Model.Visible)
                        {
                            InitializePlayer(helicopter.UserId);
                        }
                    }
                    ClearDisconnectedPlayers(helicopters);
                    UpdateRatingTable();
                }
                else
                {
                    PenaltyForUnavalability(PlayerFactory.HelicoptersInScene);
                }
            }
        }
        
        /// <summary>
        /// Money goes only to the local pilot, and only when winTeam is Undefined or equals its
        /// team; GetWinTeam always returns Undefined. Experience is rounded to whole points.
        /// Afterwards the profile rank is compared with OldRank to set HasPlayedGoodGame.
        /// </summary>
        private static void AddExperienceAndMoney(Dictionary<int, RoundResult> roundResults, Team winTeam)
        {
            foreach (var result in roundResults)
            {
                var roundResult = result.Value;
                if (winTeam == Team.Undefined || winTeam == roundResult.Team)
                {
                    if (PlayerFactory.IsMineHelicopter(result.Key))
                    {
                        Profile.Pilot.AddMoneyWithBoost(roundResult.Money);
                    }
                }
                if (PlayerFactory.IsMineHelicopter(result.Key))
                {
                    Profile.Pilot.AddExperience(Mathf.RoundToInt(roundResult.Experience));
                }
            }
            CommonGameObject.Instance.NewRank = Profile.Pilot.Rank;
            if (CommonGameObject.Instance.OldRank != CommonGameObject.Instance.NewRank)
            {
                CommonGameObject.Instance.HasPlayedGoodGame = true;
            }
        }

        /// <summary>
        /// Position is the 1-based index in the sorted table: first place counts a win and last
        /// place a loss. With a single entry the first branch applies, so no loss is counted.
        /// </summary>
        private static void CalculateGameStatistic(List<KeyValuePair<int, RatingRecord>> ratingTable)
        {
            int pos = 0;
            foreach (var rating in ratingTable)
            {
                pos++;
                if (PlayerFactory.IsMineHelicopter(rating.Key))
                {
                    switch (Options.GameType)
                    {
                        case GameType.Standart:
                            if (pos == 1)
                            {
                                Profile.Pilot.DeathMatchWonNotOnlyBot++;
                            }
                            else if (pos == ratingTable.Count)
                            {
                                Profile.Pilot.DeathMatchLost++;
                            }
                            break;
                    }
                    
                }
            }
        }

        /// <summary>
        /// Adds the amount rounded to three decimals. Unless isShare is set, a positive amount
        /// counts a hit, while zero or negative counts a death. So the victim's -rating/2 in
        /// HitOpponent counts as its death. Ids without a record are ignored.
        /// </summary>
        private void AddRating(int playerId, float rating, bool isShare = false)
        {
            if (players.ContainsKey(playerId))
            {
                players[playerId].Rating += (float) Math.Round(rating, 3);
                if (!isShare)
                {
                    if (rating > 0)
                    {
                        players[playerId].HitCount++;
                    }
                    else
                    {
                        players[playerId].DeathCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a rating r to a factor. Above zero it is 2 - 1.4^-r, between 1 and 2 (r = 2 gives
        /// about 1.49). At or below zero it is 1.5^r, in (0, 1] (r = 0 gives 1, r = -2 about 0.44).
        /// </summary>
        private float CalculateRating(int playerId)
        {
            var playerRating = GetPlayerRating(playerId);
            float rating;
            if (playerRating > 0)
            {
                rating = 2 - Mathf.Pow(1.4f, -playerRating);
            }
            else
            {
                rating = Mathf.Pow(1.5f, playerRating);
            }
            return rating;
        }

        /// <summary>
        /// Loops over a copy of the keys, so records can be removed during the loop.
        /// </summary>
        private void ClearDisconnectedPlayers(IEnumerable<Helicopter> helicopters)
        {
            var currentPlayers = helicopters.Where(h => h != null).Select(h => h.UserId).ToList();
            var ratingPlayers = players.Keys.ToList();
            foreach (var playerId in ratingPlayers)
            {
                if (!currentPlayers.Contains(playerId))
                {
                    var helicopter = PlayerFactory.GetLastUserName(playerId);
                    if (players.ContainsKey(playerId))
                    {
                        players.Remove(playerId);
                    }
                }
            }
        }

        /// <summary>
        /// Fills Tournament.Results in Tournament.Players order. Place is 1 plus the player's index
        /// in the descending list after removal, so the highest rating gets place 1. Ratings are
        /// rounded to three decimals.
        /// </summary>
        private void CollectGameResults(List<KeyValuePair<int, RatingRecord>> results)
        {
            //^Все игроки указанны в турнирной таблице, но список ордер желательно предоставить такой же как и у TournamentGame.Players

            //1 Убираем из списка скорда всех не ответственных игроков
            results.RemoveAll(r => Tournament.Players.Find(p => p.Id == r.Key) == null);

            //2. Рассчитываем позиции и заполняем таблицу результатов
            Tournament.Results = new List<TournamentGameResult>();
            foreach (var player in Tournament.Players)
            {
                var kv = results.Find(k => k.Key == player.Id);
                var rec = kv.Value;
                int pos = results.IndexOf(kv) + 1;
                Tournament.Results.Add(new TournamentGameResult()
                                           {
                                               Frags = rec.HitCount,
                                               GameId = Tournament.Id,
                                               PlayerId = player.Id,
                                               Deaths = rec.DeathCount,
                                               Place = pos,
                                               Rating = Math.Round(rec.Rating, 3)
                                           });
            }
        }

        /// <summary>
        /// Returns 2.51 plus the victim's model experience multiplier minus the attacker's, so
        /// hitting a model with a higher multiplier pays more.
        /// </summary>
        private float GetHitMultiplier(Helicopter ownHelicopter, Helicopter opponentHelicopter)
        {            
            var expDelta = RankHelper.GetHelicopterExperienceMultiplier(opponentHelicopter.HelicopterModelType.GetValueOrDefault()) - 
                           RankHelper.GetHelicopterExperienceMultiplier(ownHelicopter.HelicopterModelType.GetValueOrDefault());
            return 2.51f + expDelta;
        }

        /// <summary>
        /// Creates a zero record first when needed, so the lookup cannot miss.
        /// </summary>
        private float GetPlayerRating(int playerId)
        {
            InitializePlayer(playerId);
            return players[playerId].Rating;
        }

        private Team GetWinTeam()
        {
            return Team.Undefined;
        }

        /// <summary>
        /// Outside a tournament, adding a new player also calls Helicopter.SendMineOptions.
        /// </summary>
        private void InitializePlayer(int playerId)
        {
            if (!players.ContainsKey(playerId))
            {
                players.Add(playerId, new RatingRecord());
                if (!IsTournament)
                    Helicopter.SendMineOptions();
            }
        }

        private void OnRoundFinished(EventArgs e)
        {
            EventHandler handler = RoundFinished;
            // Copied to a local first, so a subscriber removed between the check and the call
            // cannot cause a null invocation.
            if (handler != null)
                handler(this, e);
        }

        private void OnUserCrashed(Helicopter helicopter)
        {
            UserCrashed(helicopter, new EventArgs());
        }

        private void OnUserHit(UserHitEventArgs e)
        {
            UserHit(this, e);
        }

        /// <summary>
        /// Always starts from an empty dictionary, so null or empty input clears every record. The
        /// input needs a '|' part, and each entry needs rating, hits and deaths; the availability
        /// flag is optional and false when missing. The rating is parsed with the invariant
        /// culture, while counts and allHits use the current culture. A repeated id makes Add
        /// throw. Without a '|', allHits keeps its old value.
        /// </summary>
        private void ParseAndSetRating(string rating)
        {
            players = new Dictionary<int, RatingRecord>();
            if (!string.IsNullOrEmpty(rating))
            {
                var mainParts = rating.Split(RatingDelimiter);
                if (mainParts.Length >= 2)
                {
                    var ratings = mainParts[0].Split(ItemsDelimiter);
                    foreach (var ratingPartStr in ratings)
                    {
                        var playerPart = ratingPartStr.Split(ValuesDelimiter);
                        if (playerPart.Length >= 2)
                        {
                            int playerId;
                            int.TryParse(playerPart[0], out playerId);
                            var values = playerPart[1].Split(EnumerationDelimiter);
                            players.Add(playerId,
                                        new RatingRecord
                                            {
                                                Rating = Convert.ToSingle(values[0], CultureInfo.InvariantCulture),
                                                HitCount = Convert.ToInt32(values[1]),
                                                DeathCount = Convert.ToInt32(values[2]),
                                                IsAvailable = values.Length >= 4 && values[3].To(false)
                                            });
                        }
                    }
                    allHits = Convert.ToInt64(mainParts[1]);
                }
            }
        }

        /// <summary>
        /// On each call, every record whose id is missing from the running helicopters is marked
        /// unavailable and loses penaltyForUnavalability. Ids that are present are marked available
        /// again and keep their rating.
        /// </summary>
        private void PenaltyForUnavalability(IEnumerable<Helicopter> helicopters)
        {
            var runningPlayers = helicopters.Where(h => h != null && h.UserId > 0).Select(h => h.UserId).ToList();
            var ratingPlayers = players.Keys.ToList();
            foreach (var playerId in ratingPlayers)
            {
                if (!runningPlayers.Contains(playerId))
                {
                    if (players.ContainsKey(playerId))
                    {
                        players[playerId].IsAvailable = false;
                        players[playerId].Rating -= penaltyForUnavalability;
                    }
                }
                else
                {
                    if (players.ContainsKey(playerId))
                    {
                        players[playerId].IsAvailable = true;
                    }
                }
            }
        }

        /// <summary>
        /// Splits the amount evenly among every other record, e.g. 1.0 across three players gives
        /// 0.5 each to the other two. It passes isShare, so counters stay untouched. With a single
        /// record nothing changes.
        /// </summary>
        private void ShareRatingBetweenOpponents(int ownPlayerId, float ratingToShare)
        {
            var playerIds = players.Keys.ToList();
            if (playerIds.Count > 1)
            {
                var averagePlayerRating = ratingToShare/(playerIds.Count - 1);
                foreach (var playerId in playerIds)
                {
                    if (playerId != ownPlayerId)
                    {
                        AddRating(playerId, averagePlayerRating, true);
                    }
                }
            }
        }

        /// <summary>
        /// Передать результаты всех игроков в центр
        /// </summary>
        private void StoreResults(string gameResultsString)
        {
            // The counter is never reset, so the request is sent at most six times. A retry
            // follows while the counter is at most 5 after incrementing, and the sixth failure
            // quits.
            storeTournamentGameResultsAttentions++;

            TournamentRequests.StoreGameResults(
                Tournament.TournamentId, gameResultsString,
                (wwwRequest, result) =>
                {
                    var resultModel = JsonUtils.DeserializeJsonBase<JsonBase>(result);
                    if (resultModel.HasError)
                    {
                        UnityBehaviour.WriteToLog(string.Format("StoreGameResults error:{0}, Attention:{1}", resultModel.Error, storeTournamentGameResultsAttentions), result);
                        if (storeTournamentGameResultsAttentions <= 5)
                        {
                            StoreResults(gameResultsString);
                        }
                        else
                        {
                            UnityBehaviour.WriteToLog("Application.Quit()", null);
                           Application.Quit();
                        }
                    }
                    else
                    {
                        // A successful store also ends the application.
                        Application.Quit();
                    }
                });
        }

        /// <summary>
        /// Every path ends in Application.Quit: after the results are sent, when no results were
        /// collected, or after any exception. In the exception case the finally block quits even if
        /// logging throws.
        /// </summary>
        private void StoreTournamentGameResults(List<KeyValuePair<int, RatingRecord>> results)
        {
            try
            {
                if (IsTournament)
                {
                    CollectGameResults(results);
                    if (Tournament.Results.Count > 0)
                    {
                        var allResultsSerialized = Tournament.SerializeResults();
                        StoreResults(allResultsSerialized);
                    }
                    else //Если не удалось определить результаты
                    {
                       Application.Quit();
                    }
                }
            }
            catch (Exception e)
            {
                try
                {
                    UnityBehaviour.WriteToLog("StoreTournamentGameResults error:" + e.GetBaseException().Message, null);
                }
                finally
                {
                   Application.Quit();
                }
            }
        }

        /// <summary>
        /// Sums the ratings of records whose helicopter belongs to the given team. Records without
        /// a helicopter in the dictionary are left out.
        /// </summary>
        private float Sum(Dictionary<int, Helicopter> helicopters, Team team)
        {
            return players.Where(kvp => helicopters.ContainsKey(kvp.Key) &&
                                        helicopters[kvp.Key].PlayerTeam == team).Sum(k => k.Value.Rating);
        }

        /// <summary>
        /// Runs only when there are records or a tournament. On the tournament server it also
        /// rebuilds FrameRating as "id:rating;...", with ratings in the current culture. It then
        /// passes the sorted table to the GUI.
        /// </summary>
        private void UpdateRatingTable()
        {
            if (PlayersCount > 0 || IsTournament)
            {
                if (AutoLoadedServer.TournamentGame != null)
                {
                    var sb = new StringBuilder();
                    if (players != null)
                    {
                        var isFirst = true;
                        foreach (var recordPair in players)
                        {
                            sb.AppendFormat("{0}{1}{2}{3}",
                                            isFirst ? string.Empty : ItemsDelimiter.ToString(CultureInfo.InvariantCulture),
                                            recordPair.Key,
                                            ValuesDelimiter,
                                            recordPair.Value.Rating);
                            isFirst = false;
                        }
                    }
                    FrameRating = sb.ToString();
                }
                Team winTeam;
                GuiManager.Instance.UpdateRatingTable(GetRatingTable(out winTeam));
            }
        }
    }
}
