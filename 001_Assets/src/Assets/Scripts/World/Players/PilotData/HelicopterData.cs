using System;
using System.Collections.Generic;

namespace Assets.Scripts.World.Players.PilotData
{
    /// <summary>
    /// What one pilot has done to one of the helicopters: its wear and its upgrades. The upgrade
    /// levels are kept in the same keys Player writes (HelicopterUpgradeLevel_pilot_model_type), so
    /// an upgrade bought through either is seen through both.
    /// </summary>
    public class HelicopterData
    {
        private const string KeyHelicopterUpgradeLevel = "HelicopterUpgradeLevel_";
        private const string KeyHelicopterSkin = "HelicopterSkin_";
        private const string KeyHelicopterBoughtInStore = "HelicopterBoughtInStore_";
        private const string SubkeySeparator = "_";

        private readonly string pilotName;
        private readonly List<UpgradeData> upgrades = new List<UpgradeData>();

        public HelicopterData(string pilotName, HelicopterModelType helicopterModelType)
        {
            this.pilotName = pilotName;
            HelicopterModelType = helicopterModelType;
            Wear = 1;
        }

        public HelicopterModelType HelicopterModelType { get; private set; }

        /// <summary>
        /// Share of the helicopter's health and speed left, 1 for a new one.
        /// </summary>
        public float Wear { get; set; }

        public int FragsInSingleplayer { get; set; }

        public int FragsInMultiplayer { get; set; }

        public int FragsInTournament { get; set; }

        /// <summary>
        /// The skin the pilot chose for this helicopter; Default until one is chosen.
        /// </summary>
        public Skin SelectedSkin
        {
            get { return (Skin)PlayerPrefsHelper.GetInt(KeyHelicopterSkin + GetSubkey(), (int)Skin.Default); }
            set { PlayerPrefsHelper.SetInt(KeyHelicopterSkin + GetSubkey(), (int)value); }
        }

        /// <summary>
        /// Whether the helicopter was bought in the device's store (for real money).
        /// </summary>
        public bool IsBoughtInStore
        {
            get { return PlayerPrefsHelper.GetInt(KeyHelicopterBoughtInStore + GetSubkey(), 0) == 1; }
            set { PlayerPrefsHelper.SetInt(KeyHelicopterBoughtInStore + GetSubkey(), value ? 1 : 0); }
        }

        /// <summary>
        /// The stored levels replace the entries of their type on every read; entries added since
        /// the last save are written by WriteUpgrades.
        /// </summary>
        public List<UpgradeData> Upgrades
        {
            get
            {
                foreach (HelicopterUpgradeType upgradeType in Enum.GetValues(typeof(HelicopterUpgradeType)))
                {
                    int level = PlayerPrefsHelper.GetInt(GetKey(upgradeType), -1);
                    if (level != -1)
                    {
                        upgrades.RemoveAll(upgrade => upgrade.UpgradeType == upgradeType);
                        upgrades.Add(new UpgradeData(upgradeType, (HelicopterUpgradeLevel)level));
                    }
                }
                return upgrades;
            }
        }

        /// <summary>
        /// Stores the highest level of each type in the list.
        /// </summary>
        public void WriteUpgrades()
        {
            var levels = new Dictionary<HelicopterUpgradeType, HelicopterUpgradeLevel>();
            foreach (UpgradeData upgrade in upgrades)
            {
                HelicopterUpgradeLevel level;
                if (!levels.TryGetValue(upgrade.UpgradeType, out level) || upgrade.UpgradeLevel > level)
                {
                    levels[upgrade.UpgradeType] = upgrade.UpgradeLevel;
                }
            }

            foreach (KeyValuePair<HelicopterUpgradeType, HelicopterUpgradeLevel> level in levels)
            {
                PlayerPrefsHelper.SetInt(GetKey(level.Key), (int)level.Value);
            }
        }

        /// <summary>
        /// pilot_modelId, as the keys of this helicopter end.
        /// </summary>
        private string GetSubkey()
        {
            return pilotName + SubkeySeparator + (int)HelicopterModelType;
        }

        private string GetKey(HelicopterUpgradeType upgradeType)
        {
            return KeyHelicopterUpgradeLevel + pilotName + SubkeySeparator + (int)HelicopterModelType + SubkeySeparator + (int)upgradeType;
        }
    }
}
