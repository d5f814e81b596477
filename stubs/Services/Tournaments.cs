// Part of the web-services stand-in: the tournament service's TournamentService.svc/Tournament/...
// over in-memory tournaments that the host or a test seeds, with the registrations, games and
// results that the requests and the seeding make. Statuses are the numbers of the game's enums
// (tournament: 0 registration, 1 under way, 2 complete, 3 canceled; game: 0 announced, 1 started,
// 2 finished). Dates are UTC. A refused request answers {"Error": "..."}, a refused list
// [{"Error": "..."}]; the secure token is not checked.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using static Services.GameServices;

namespace Services
{
    public sealed class Tournaments
    {
        public const int Registration = 0;
        public const int Active = 1;
        public const int Complete = 2;
        public const int Canceled = 3;
        public const int GameAnnounced = 0;
        public const int GameStarted = 1;
        public const int GameFinished = 2;

        private const string Prefix = "/TournamentService.svc/Tournament/";

        private readonly object sync = new object();
        private readonly List<Cup> cups = new List<Cup>();
        private int lastPlayerId;
        private int lastGameId;

        /// <summary>
        /// Adds a tournament open for registration until it starts. requirements holds the
        /// client's TournamentRequirements fields that are set (Price, MinExperience, ...).
        /// </summary>
        public int AddTournament(string name, string description, DateTime startTime, Dictionary<string, object> requirements = null, int? regionId = null, int maxPlayers = 0)
        {
            lock (sync)
            {
                var cup = new Cup
                {
                    Id = cups.Count + 1,
                    Name = name,
                    Description = description,
                    StartTime = Utc(startTime),
                    RegistrationTillTime = Utc(startTime),
                    Requirements = requirements,
                    RegionId = regionId,
                    MaxPlayers = maxPlayers
                };
                cups.Add(cup);
                return cup.Id;
            }
        }

        public void SetStatus(int tournamentId, int status)
        {
            lock (sync)
            {
                Find(tournamentId).Status = status;
            }
        }

        /// <summary>Registers another player, as if from another game; gives his player id.</summary>
        public int AddPlayer(int tournamentId, int userId, string pilotName)
        {
            lock (sync)
            {
                return Register(Find(tournamentId), userId, pilotName).Id;
            }
        }

        /// <summary>Adds a game of a round (0 the final) between registered pilots; gives its id.</summary>
        public int AddGame(int tournamentId, int roundLevel, int status, DateTime startTime, int duration, params string[] pilotNames)
        {
            lock (sync)
            {
                Cup cup = Find(tournamentId);
                var game = new Game
                {
                    Id = ++lastGameId,
                    TournamentId = tournamentId,
                    RoundLevel = roundLevel,
                    Status = status,
                    StartTime = Utc(startTime),
                    Duration = duration,
                    Players = pilotNames.Select(n => cup.Players.First(p => p.PilotName == n)).ToList()
                };
                cup.Games.Add(game);
                return game.Id;
            }
        }

        /// <summary>Sets a pilot's result in a game (the game server's report).</summary>
        public void SetResult(int gameId, string pilotName, int place, int frags, int deaths, double rating)
        {
            lock (sync)
            {
                Game game = cups.SelectMany(c => c.Games).First(g => g.Id == gameId);
                Player player = game.Players.First(p => p.PilotName == pilotName);
                game.Results.RemoveAll(r => r.PlayerId == player.Id);
                game.Results.Add(new Result { GameId = gameId, PlayerId = player.Id, Place = place, Frags = frags, Deaths = deaths, Rating = rating });
            }
        }

        /// <summary>Whether the pilot of that user is registered for the tournament.</summary>
        public bool IsRegistered(int tournamentId, int userId, string pilotName)
        {
            lock (sync)
            {
                return Find(tournamentId).Players.Any(p => p.UserId == userId && p.PilotName == pilotName);
            }
        }

        internal string Answer(string path, NameValueCollection q)
        {
            if (!path.StartsWith(Prefix, StringComparison.Ordinal))
            {
                return null;
            }

            lock (sync)
            {
                switch (path.Substring(Prefix.Length))
                {
                    case "GetServerUtcDateTime":
                        return JsonSerializer.Serialize(DateTime.UtcNow);
                    case "GetUserTournaments":
                        return List(cups.Where(c => c.Players.Any(p => p.UserId == Int(q["userUniqueId"]) && p.PilotName == q["userName"])));
                    case "GetAvailableTournaments":
                        return List(cups.Where(c => c.Status == Registration && (c.RegionId == null || c.RegionId == Int(q["regionId"]))));
                    case "GetAllFinishedTournaments":
                        return List(cups.Where(c => c.Status == Complete));
                    case "GetTournamentDetails":
                        Cup cup = cups.FirstOrDefault(c => c.Id == Int(q["tournamentId"]));
                        return cup == null ? Error("Tournament not found: " + q["tournamentId"]) : JsonSerializer.Serialize(Fields(cup, true));
                    case "GetGameDetails":
                        Game game = cups.SelectMany(c => c.Games).FirstOrDefault(g => g.Id == Int(q["gameId"]));
                        return game == null ? Error("Game not found: " + q["gameId"]) : JsonSerializer.Serialize(Fields(game));
                    case "RegisterOnTournament":
                        return RegisterOnTournament(Int(q["userUniqueId"]), q["userName"], Int(q["tournamentId"]));
                    case "UnregisterFromTournament":
                        return UnregisterFromTournament(Int(q["userUniqueId"]), q["userName"], Int(q["tournamentId"]));
                    case "StoreGameResults":
                        return StoreGameResults(Int(q["tournamentId"]), q["gameResults"]);
                    case "MarkGameServerAsStarted":
                        Game started = cups.SelectMany(c => c.Games).FirstOrDefault(g => g.Id == Int(q["gameId"]));
                        if (started == null)
                        {
                            return Error("Game not found: " + q["gameId"]);
                        }

                        started.Status = GameStarted;
                        return "{}";
                    default:
                        return null;
                }
            }
        }

        private string RegisterOnTournament(int userId, string pilotName, int tournamentId)
        {
            Cup cup = cups.FirstOrDefault(c => c.Id == tournamentId);
            if (cup == null)
            {
                return Error("Tournament not found: " + tournamentId);
            }

            if (cup.Status != Registration || DateTime.UtcNow > cup.RegistrationTillTime)
            {
                return Error("Registration is closed");
            }

            if (cup.Players.Any(p => p.UserId == userId && p.PilotName == pilotName))
            {
                return Error("Already registered");
            }

            if (cup.MaxPlayers > 0 && cup.Players.Count >= cup.MaxPlayers)
            {
                return Error("The tournament is full");
            }

            Register(cup, userId, pilotName);
            return "{}";
        }

        private string UnregisterFromTournament(int userId, string pilotName, int tournamentId)
        {
            Cup cup = cups.FirstOrDefault(c => c.Id == tournamentId);
            if (cup == null || cup.Players.RemoveAll(p => p.UserId == userId && p.PilotName == pilotName) == 0)
            {
                return Error("Not registered for tournament " + tournamentId);
            }

            return "{}";
        }

        private string StoreGameResults(int tournamentId, string gameResults)
        {
            Cup cup = cups.FirstOrDefault(c => c.Id == tournamentId);
            if (cup == null)
            {
                return Error("Tournament not found: " + tournamentId);
            }

            List<Result> results;
            try
            {
                results = JsonSerializer.Deserialize<List<Result>>(gameResults ?? string.Empty);
            }
            catch (JsonException e)
            {
                return Error("Bad results: " + e.Message);
            }

            foreach (IGrouping<int, Result> byGame in results.GroupBy(r => r.GameId))
            {
                Game game = cup.Games.FirstOrDefault(g => g.Id == byGame.Key);
                if (game == null)
                {
                    return Error("Game not found: " + byGame.Key);
                }

                game.Results = byGame.ToList();
                game.Status = GameFinished;
            }

            return "{}";
        }

        private Player Register(Cup cup, int userId, string pilotName)
        {
            var player = new Player { Id = ++lastPlayerId, UserId = userId, PilotName = pilotName };
            cup.Players.Add(player);
            return player;
        }

        private Cup Find(int id)
        {
            return cups.First(c => c.Id == id);
        }

        private static string List(IEnumerable<Cup> list)
        {
            return JsonSerializer.Serialize(list.Select(c => Fields(c, false)).ToList());
        }

        private static Dictionary<string, object> Fields(Cup cup, bool detailed)
        {
            var fields = new Dictionary<string, object>
            {
                { "Id", cup.Id },
                { "Name", cup.Name },
                { "Description", cup.Description },
                { "Status", cup.Status },
                { "StartTime", cup.StartTime },
                { "RegistrationTillTime", cup.RegistrationTillTime },
                { "MaxPlayers", cup.MaxPlayers },
                { "Region", cup.RegionId },
                { "Requirements", cup.Requirements }
            };
            if (detailed)
            {
                fields["Players"] = cup.Players;
                fields["Games"] = cup.Games.Select(Fields).ToList();
            }

            return fields;
        }

        private static Dictionary<string, object> Fields(Game game)
        {
            return new Dictionary<string, object>
            {
                { "Id", game.Id },
                { "TournamentId", game.TournamentId },
                { "RoundLevel", game.RoundLevel },
                { "Status", game.Status },
                { "StartTime", game.StartTime },
                { "Duration", game.Duration },
                { "Players", game.Players },
                { "Results", game.Results }
            };
        }

        private static DateTime Utc(DateTime time)
        {
            return time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : DateTime.SpecifyKind(time, DateTimeKind.Utc);
        }

        private sealed class Cup
        {
            public int Id;
            public string Name;
            public string Description;
            public int Status;
            public DateTime StartTime;
            public DateTime RegistrationTillTime;
            public int MaxPlayers;
            public int? RegionId;
            public Dictionary<string, object> Requirements;
            public readonly List<Player> Players = new List<Player>();
            public readonly List<Game> Games = new List<Game>();
        }

        private sealed class Game
        {
            public int Id;
            public int TournamentId;
            public int RoundLevel;
            public int Status;
            public DateTime StartTime;
            public int Duration;
            public List<Player> Players = new List<Player>();
            public List<Result> Results = new List<Result>();
        }

        public sealed class Player
        {
            public int Id { get; set; }

            public int UserId { get; set; }

            public string PilotName { get; set; }
        }

        public sealed class Result
        {
            public int GameId { get; set; }

            public int PlayerId { get; set; }

            public int Place { get; set; }

            public int Frags { get; set; }

            public int Deaths { get; set; }

            public double Rating { get; set; }
        }
    }
}
