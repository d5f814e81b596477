using System;
using System.Collections.Generic;

namespace Assets.Scripts.World.Players.PilotData
{
    /// <summary>
    /// A pilot's line of the leaderboard. The leaderboard answers one line a score: the profile's
    /// user id, the pilot's name and the score, separated by ',' (a pilot's name holds no ',').
    /// </summary>
    public class PilotScore
    {
        private const char FieldsSeparator = ',';
        private static readonly char[] LinesSeparators = { '\r', '\n' };

        private readonly DateTime loadedTime = DateTime.Now;

        /// <summary>
        /// A line that does not parse gives a score of no player: ProfileUserId 0.
        /// </summary>
        public PilotScore(string line)
        {
            string[] fields = (line ?? string.Empty).Trim().Split(FieldsSeparator);
            int profileUserId;
            double value;
            if (fields.Length == 3 && int.TryParse(fields[0], out profileUserId) &&
                double.TryParse(fields[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
            {
                ProfileUserId = profileUserId;
                PilotName = fields[1];
                Value = value;
            }
        }

        public int ProfileUserId { get; private set; }

        public string PilotName { get; private set; }

        public double Value { get; private set; }

        /// <summary>
        /// Older than TopScoresManager.ObsoleteTime, so to be loaded again.
        /// </summary>
        public bool IsObsolete
        {
            get { return DateTime.Now - loadedTime > TopScoresManager.ObsoleteTime; }
        }

        /// <summary>
        /// The scores of the lines that parse, in their order.
        /// </summary>
        public static List<PilotScore> ParseScores(string text)
        {
            var scores = new List<PilotScore>();
            foreach (string line in (text ?? string.Empty).Split(LinesSeparators, StringSplitOptions.RemoveEmptyEntries))
            {
                var score = new PilotScore(line);
                if (score.ProfileUserId != 0)
                {
                    scores.Add(score);
                }
            }
            return scores;
        }
    }
}
