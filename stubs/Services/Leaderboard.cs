// Part of the web-services stand-in: the leaderboard's GetTopScores.ashx (the top scores for an
// ordering, or one player's score) and SnapshotService.svc (progress snapshots), from the scores and
// snapshots seeded. A score is one line ProfileUserId,Name,Value (the form the game's PilotScore
// reads; a pilot's name holds no ','), best first; the player's own score is empty when he has none.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using static Services.GameServices;

namespace Services
{
    public sealed class Leaderboard
    {
        private readonly object sync = new object();
        private readonly List<Score> scores = new List<Score>();
        private readonly Dictionary<int, List<Dictionary<string, object>>> snapshots = new Dictionary<int, List<Dictionary<string, object>>>();

        /// <summary>Sets a player's value for one ordering (the int of the game's OrderBy).</summary>
        public void SetScore(int profileUserId, string name, int order, double value)
        {
            lock (sync)
            {
                scores.RemoveAll(s => s.ProfileUserId == profileUserId && s.Order == order);
                scores.Add(new Score { ProfileUserId = profileUserId, Name = name, Order = order, Value = value });
            }
        }

        /// <summary>Adds one snapshot item (its JSON fields) to the list sent for numberOfDays.</summary>
        public void AddSnapshot(int numberOfDays, Dictionary<string, object> item)
        {
            lock (sync)
            {
                List<Dictionary<string, object>> list;
                if (!snapshots.TryGetValue(numberOfDays, out list))
                {
                    snapshots[numberOfDays] = list = new List<Dictionary<string, object>>();
                }

                list.Add(item);
            }
        }

        internal string Answer(string path, NameValueCollection q)
        {
            lock (sync)
            {
                switch (path)
                {
                    case "/GetTopScores.ashx":
                        List<Score> table = scores.Where(s => s.Order == Int(q["order"])).OrderByDescending(s => s.Value).ToList();
                        if (q["id"] != null)
                        {
                            Score own = table.Find(s => s.ProfileUserId == Int(q["id"]));
                            return own == null ? string.Empty : Write(own);
                        }

                        return string.Join("\n", table.Take(Int(q["top"])).Select(Write));
                    case "/SnapshotService.svc/Snapshot/GetProgressDeltaBySnapshotsForLastWeek":
                        List<Dictionary<string, object>> list;
                        return JsonSerializer.Serialize(snapshots.TryGetValue(Int(q["numberOfDays"]), out list) ? list : new List<Dictionary<string, object>>());
                    default:
                        return null;
                }
            }
        }

        private static string Write(Score score)
        {
            return string.Join(",", score.ProfileUserId.ToString(CultureInfo.InvariantCulture), score.Name, score.Value.ToString(CultureInfo.InvariantCulture));
        }

        private sealed class Score
        {
            public int ProfileUserId;
            public string Name;
            public int Order;
            public double Value;
        }
    }
}
