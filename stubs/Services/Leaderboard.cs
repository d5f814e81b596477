// Part of the web-services stand-in: the leaderboard's GetTopScores.ashx (the top scores for an
// ordering, or one player's score) and SnapshotService.svc (progress snapshots), from the scores and
// snapshots seeded. A score is written ProfileUserId U+2003 Name U+2003 Place U+2003 Value, scores
// separated by U+2002 (the game's compact text form); the player's own score is empty when he has none.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace Services
{
    public sealed class Leaderboard
    {
        private const char ScoreSeparator = '\u2002';
        private const char FieldSeparator = '\u2003';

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
                            int place = table.FindIndex(s => s.ProfileUserId == Int(q["id"]));
                            return place < 0 ? string.Empty : Write(table[place], place + 1);
                        }

                        return string.Join(ScoreSeparator.ToString(), table.Take(Int(q["top"])).Select((s, i) => Write(s, i + 1)));
                    case "/SnapshotService.svc/Snapshot/GetProgressDeltaBySnapshotsForLastWeek":
                        List<Dictionary<string, object>> list;
                        return JsonSerializer.Serialize(snapshots.TryGetValue(Int(q["numberOfDays"]), out list) ? list : new List<Dictionary<string, object>>());
                    default:
                        return null;
                }
            }
        }

        private static int Int(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static string Write(Score score, int place)
        {
            return string.Join(FieldSeparator.ToString(), score.ProfileUserId.ToString(CultureInfo.InvariantCulture), score.Name, place.ToString(CultureInfo.InvariantCulture), score.Value.ToString(CultureInfo.InvariantCulture));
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
