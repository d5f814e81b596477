using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using Assets.Scripts.World.Players.Rewards;

namespace Assets.Scripts.World.Players.PilotData
{
    /// <summary>
    /// One pilot of the profile. Money, experience, frags and the helicopters the pilot owns live in
    /// the same per-pilot PlayerPrefs keys that Player uses, so both see one pilot; gold is kept in
    /// its per-pilot key as money is; medals and the rest are kept in the profile's own record
    /// (Serialize / Deserialize).
    /// </summary>
    public partial class PilotData
    {
        private const string AttributeCrashes = "crashes";
        private const string AttributeDeathMatchLost = "dmLost";
        private const string AttributeDeathMatchWonNotOnlyBot = "dmWon";
        private const string AttributeDeaths = "deaths";
        private const string AttributeFreeBonusesState = "freeBonuses";
        private const string AttributeFragsInMultiplayer = "fragsMp";
        private const string AttributeFragsInSingleplayer = "fragsSp";
        private const string AttributeFragsInTournament = "fragsT";
        private const string AttributeName = "name";
        private const string AttributeRewardDegree = "degree";
        private const string AttributeRewardKey = "key";
        private const string AttributeType = "type";
        private const string AttributeWear = "wear";

        private const string TagHelicopter = "helicopter";
        private const string TagHelicopters = "helicopters";
        private const string TagPilot = "pilot";
        private const string TagReward = "reward";
        private const string TagRewards = "rewards";

        /// <summary>
        /// The keys and defaults Player uses for the same values.
        /// </summary>
        private const string KeyCurrentHelicopter = "CurrentHelicopterForPilot_";
        private const string KeyExperience = "ExperienceForPilot_";
        private const string KeyFrags = "FragForPilot_";
        private const string KeyGold = "GoldForPilot_";
        private const string KeyHelicopters = "HelicoptersForPilot_";
        private const string KeyMoney = "MoneyForPilot_";
        private const string HelicoptersSeparator = ",";
        private const int DefaultMoney = 100000;

        private readonly Dictionary<HelicopterModelType, HelicopterData> helicopters = new Dictionary<HelicopterModelType, HelicopterData>();

        public PilotData(string name)
        {
            Name = name;
            Rewards = new List<RewardData>();
            FreeBonusesState = string.Empty;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The name as the menus' status bar shows it.
        /// </summary>
        public string DisplayedName
        {
            get { return Name; }
        }

        public int Money
        {
            get { return PlayerPrefsHelper.GetInt(KeyMoney + Name, DefaultMoney); }
            set { PlayerPrefsHelper.SetInt(KeyMoney + Name, Math.Max(0, value)); }
        }

        public int Experience
        {
            get { return PlayerPrefsHelper.GetInt(KeyExperience + Name, 0); }
            set { PlayerPrefsHelper.SetInt(KeyExperience + Name, Math.Min(value, RankHelper.GetMinExperienceForRank(RankHelper.MaxRank))); }
        }

        public Rank Rank
        {
            get { return RankHelper.GetRankByExperience(Experience); }
        }

        public int Frags
        {
            get { return PlayerPrefsHelper.GetInt(KeyFrags + Name, 0); }
            set { PlayerPrefsHelper.SetInt(KeyFrags + Name, value); }
        }

        public int Gold
        {
            get { return PlayerPrefsHelper.GetInt(KeyGold + Name, 0); }
            set { PlayerPrefsHelper.SetInt(KeyGold + Name, value); }
        }

        public List<RewardData> Rewards { get; private set; }

        public int Crashes { get; set; }

        public int Deaths { get; set; }

        /// <summary>
        /// Death matches the pilot won, and lost, against at least one player other than bots.
        /// </summary>
        public int DeathMatchWonNotOnlyBot { get; set; }

        public int DeathMatchLost { get; set; }

        /// <summary>
        /// The completed stages of each free bonus, each count followed by ';' (FreeBonusBase).
        /// </summary>
        public string FreeBonusesState { get; set; }

        /// <summary>
        /// The models the pilot owns, in the order they were got.
        /// </summary>
        public HelicopterModelType[] HelicopterModelTypes
        {
            get
            {
                var result = new List<HelicopterModelType>();
                foreach (string item in PlayerPrefsHelper.GetString(KeyHelicopters + Name).Split(HelicoptersSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                {
                    int value;
                    if (int.TryParse(item, out value))
                    {
                        result.Add((HelicopterModelType)value);
                    }
                }
                return result.ToArray();
            }
        }

        /// <summary>
        /// The model the pilot flies; only an owned model can be chosen, any other is ignored.
        /// </summary>
        public HelicopterModelType HelicopterModelType
        {
            get { return (HelicopterModelType)PlayerPrefsHelper.GetInt(KeyCurrentHelicopter + Name, -1); }
            set
            {
                if (HelicopterModelTypes.Contains(value))
                {
                    PlayerPrefsHelper.SetInt(KeyCurrentHelicopter + Name, (int)value);
                }
            }
        }

        /// <summary>
        /// The data of the helicopter the pilot flies.
        /// </summary>
        public HelicopterData Helicopter
        {
            get { return GetHelicopter(HelicopterModelType); }
        }

        /// <summary>
        /// Money after the boosts the pilot has running.
        /// </summary>
        public void AddMoneyWithBoost(int money)
        {
            ApplyMoneyBoost(ref money);
            Money += money;
        }

        public void AddExperience(int experience)
        {
            ApplyExperienceBoost(ref experience);
            Experience += experience;
        }

        public HelicopterData GetHelicopter(HelicopterModelType helicopterModelType)
        {
            HelicopterData helicopter;
            if (!helicopters.TryGetValue(helicopterModelType, out helicopter))
            {
                helicopter = new HelicopterData(Name, helicopterModelType);
                helicopters.Add(helicopterModelType, helicopter);
            }
            return helicopter;
        }

        /// <summary>
        /// Writes the upgrade levels to their keys and returns the rest as one pilot element.
        /// </summary>
        public string Serialize()
        {
            var builder = new StringBuilder(200);
            builder.AppendFormat("<{0} {1}=\"{2}\"", TagPilot, AttributeName, SecurityElementEscape(Name));
            builder.AppendFormat(" {0}=\"{1}\" {2}=\"{3}\"", AttributeCrashes, Crashes, AttributeDeaths, Deaths);
            builder.AppendFormat(" {0}=\"{1}\" {2}=\"{3}\"", AttributeDeathMatchWonNotOnlyBot, DeathMatchWonNotOnlyBot, AttributeDeathMatchLost, DeathMatchLost);
            builder.AppendFormat(" {0}=\"{1}\">", AttributeFreeBonusesState, SecurityElementEscape(FreeBonusesState));

            builder.AppendFormat("<{0}>", TagRewards);
            foreach (RewardData reward in Rewards)
            {
                builder.AppendFormat("<{0} {1}=\"{2}\" {3}=\"{4}\"></{0}>", TagReward, AttributeRewardKey, SecurityElementEscape(reward.RewardKey), AttributeRewardDegree, (int)reward.RewardDegree);
            }
            builder.AppendFormat("</{0}>", TagRewards);

            builder.AppendFormat("<{0}>", TagHelicopters);
            foreach (HelicopterData helicopter in helicopters.Values)
            {
                helicopter.WriteUpgrades();
                builder.AppendFormat("<{0} {1}=\"{2}\" {3}=\"{4}\" {5}=\"{6}\" {7}=\"{8}\" {9}=\"{10}\"></{0}>", TagHelicopter, AttributeType, (int)helicopter.HelicopterModelType, AttributeWear, helicopter.Wear.ToString(CultureInfo.InvariantCulture),
                    AttributeFragsInSingleplayer, helicopter.FragsInSingleplayer, AttributeFragsInMultiplayer, helicopter.FragsInMultiplayer, AttributeFragsInTournament, helicopter.FragsInTournament);
            }
            builder.AppendFormat("</{0}>", TagHelicopters);

            WriteUpgradeBonuses(builder);
            WriteStatistics(builder);

            builder.AppendFormat("</{0}>", TagPilot);
            return builder.ToString();
        }

        /// <summary>
        /// Reads a pilot element written by Serialize; attributes that are missing or do not parse
        /// keep their defaults.
        /// </summary>
        public static PilotData Deserialize(XmlElement pilot)
        {
            var pilotData = new PilotData(pilot.GetAttribute(AttributeName));

            pilotData.Crashes = ReadInt(pilot, AttributeCrashes);
            pilotData.Deaths = ReadInt(pilot, AttributeDeaths);
            pilotData.DeathMatchWonNotOnlyBot = ReadInt(pilot, AttributeDeathMatchWonNotOnlyBot);
            pilotData.DeathMatchLost = ReadInt(pilot, AttributeDeathMatchLost);
            pilotData.FreeBonusesState = pilot.GetAttribute(AttributeFreeBonusesState);

            foreach (XmlElement reward in pilot.SelectNodes(string.Format("{0}/{1}", TagRewards, TagReward)))
            {
                int degree;
                int.TryParse(reward.GetAttribute(AttributeRewardDegree), out degree);
                pilotData.Rewards.Add(new RewardData(reward.GetAttribute(AttributeRewardKey), (RewardDegree)degree));
            }

            foreach (XmlElement helicopter in pilot.SelectNodes(string.Format("{0}/{1}", TagHelicopters, TagHelicopter)))
            {
                int type;
                float wear;
                if (int.TryParse(helicopter.GetAttribute(AttributeType), out type) &&
                    float.TryParse(helicopter.GetAttribute(AttributeWear), NumberStyles.Float, CultureInfo.InvariantCulture, out wear))
                {
                    HelicopterData helicopterData = pilotData.GetHelicopter((HelicopterModelType)type);
                    helicopterData.Wear = wear;
                    helicopterData.FragsInSingleplayer = ReadInt(helicopter, AttributeFragsInSingleplayer);
                    helicopterData.FragsInMultiplayer = ReadInt(helicopter, AttributeFragsInMultiplayer);
                    helicopterData.FragsInTournament = ReadInt(helicopter, AttributeFragsInTournament);
                }
            }

            pilotData.ReadUpgradeBonuses(pilot);
            pilotData.ReadStatistics(pilot);

            return pilotData;
        }

        /// <summary>
        /// A missing or unreadable attribute reads as 0.
        /// </summary>
        private static int ReadInt(XmlElement element, string attribute)
        {
            int value;
            int.TryParse(element.GetAttribute(attribute), out value);
            return value;
        }

        private static string SecurityElementEscape(string text)
        {
            return System.Security.SecurityElement.Escape(text);
        }

        /// <summary>
        /// The boosts (timed upgrades) live in PilotData.UpgradeBonuses.cs; without them money and
        /// experience are added as they are and no boosts are saved.
        /// </summary>
        partial void ApplyMoneyBoost(ref int money);

        partial void ApplyExperienceBoost(ref int experience);

        partial void WriteUpgradeBonuses(StringBuilder builder);

        partial void ReadUpgradeBonuses(XmlElement pilot);

        /// <summary>
        /// The statistics the profile screen shows live in PilotData.Statistics.cs.
        /// </summary>
        partial void WriteStatistics(StringBuilder builder);

        partial void ReadStatistics(XmlElement pilot);
    }
}
