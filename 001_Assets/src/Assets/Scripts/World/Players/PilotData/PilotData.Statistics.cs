using System.Linq;
using System.Text;
using System.Xml;

namespace Assets.Scripts.World.Players.PilotData
{
    /// <summary>
    /// The pilot's statistics that the profile screen shows (games by kind, shots and hits, time
    /// flown) and the paid rename; kept in one statistics element of the pilot's record.
    /// </summary>
    public partial class PilotData
    {
        private const string TagStatistics = "statistics";
        private const string AttributeCanChangeName = "canChangeName";

        /// <summary>
        /// The attribute names of the counters, in the order of Counters.
        /// </summary>
        private static readonly string[] CounterAttributes =
        {
            "teamWon", "victimWon", "teamLost", "victimLost", "dmJoined", "teamJoined", "victimJoined",
            "dmLeft", "teamLeft", "victimLeft", "bulletShots", "bulletHits", "rocketShots", "rocketHits",
            "autoRocketShots", "autoRocketHits", "flightSeconds"
        };

        /// <summary>
        /// Frags on other players: the multiplayer frags of all the pilot's helicopters.
        /// </summary>
        public int FragsOnPlayers
        {
            get { return helicopters.Values.Sum(helicopter => helicopter.FragsInMultiplayer); }
        }

        /// <summary>
        /// Frags on bots: the singleplayer frags of all the pilot's helicopters.
        /// </summary>
        public int FragsOnBots
        {
            get { return helicopters.Values.Sum(helicopter => helicopter.FragsInSingleplayer); }
        }

        /// <summary>
        /// Team and victim games won, as DeathMatchWonNotOnlyBot, against at least one player.
        /// </summary>
        public int TeamWonNotOnlyBot { get; set; }

        public int VictimWonNotOnlyBot { get; set; }

        public int TeamLost { get; set; }

        public int VictimLost { get; set; }

        public int DeathMatchJoined { get; set; }

        public int TeamJoined { get; set; }

        public int VictimJoined { get; set; }

        /// <summary>
        /// Games of each kind the pilot left before they ended.
        /// </summary>
        public int DeathMatchLeft { get; set; }

        public int TeamLeft { get; set; }

        public int VictimLeft { get; set; }

        public int BulletShotCount { get; set; }

        public int BulletHitCount { get; set; }

        public int RocketShotCount { get; set; }

        public int RocketHitCount { get; set; }

        public int AutoRocketShotCount { get; set; }

        public int AutoRocketHitCount { get; set; }

        /// <summary>
        /// Time flown, in seconds.
        /// </summary>
        public int FlightSeconds { get; set; }

        /// <summary>
        /// A rename is allowed: set when the rename product is bought, cleared by the rename.
        /// </summary>
        public bool CanChangeName { get; set; }

        /// <summary>
        /// The pilot is the profile's selected pilot; setting it selects him.
        /// </summary>
        public bool IsSelected
        {
            get { return Profile.Pilot == this; }
            set
            {
                if (value)
                {
                    Profile.Pilot = this;
                }
            }
        }

        private int[] Counters
        {
            get
            {
                return new[]
                {
                    TeamWonNotOnlyBot, VictimWonNotOnlyBot, TeamLost, VictimLost, DeathMatchJoined, TeamJoined, VictimJoined,
                    DeathMatchLeft, TeamLeft, VictimLeft, BulletShotCount, BulletHitCount, RocketShotCount, RocketHitCount,
                    AutoRocketShotCount, AutoRocketHitCount, FlightSeconds
                };
            }
            set
            {
                TeamWonNotOnlyBot = value[0];
                VictimWonNotOnlyBot = value[1];
                TeamLost = value[2];
                VictimLost = value[3];
                DeathMatchJoined = value[4];
                TeamJoined = value[5];
                VictimJoined = value[6];
                DeathMatchLeft = value[7];
                TeamLeft = value[8];
                VictimLeft = value[9];
                BulletShotCount = value[10];
                BulletHitCount = value[11];
                RocketShotCount = value[12];
                RocketHitCount = value[13];
                AutoRocketShotCount = value[14];
                AutoRocketHitCount = value[15];
                FlightSeconds = value[16];
            }
        }

        partial void WriteStatistics(StringBuilder builder)
        {
            builder.AppendFormat("<{0} {1}=\"{2}\"", TagStatistics, AttributeCanChangeName, CanChangeName ? 1 : 0);
            int[] counters = Counters;
            for (int i = 0; i < counters.Length; i++)
            {
                builder.AppendFormat(" {0}=\"{1}\"", CounterAttributes[i], counters[i]);
            }
            builder.AppendFormat("></{0}>", TagStatistics);
        }

        partial void ReadStatistics(XmlElement pilot)
        {
            var statistics = pilot.SelectSingleNode(TagStatistics) as XmlElement;
            if (statistics != null)
            {
                CanChangeName = ReadInt(statistics, AttributeCanChangeName) != 0;
                Counters = CounterAttributes.Select(attribute => ReadInt(statistics, attribute)).ToArray();
            }
        }
    }
}
