using System.Collections.Generic;
using System.Text;
using System.Xml;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData
{
    /// <summary>
    /// The pilot's timed upgrades (boosts), bought with gold through UpgradeBonusHelper, and the
    /// multipliers they put on the money and experience the pilot earns.
    /// </summary>
    public partial class PilotData
    {
        private List<UpgradeBonusBase> upgradeBonuses = new List<UpgradeBonusBase>();

        public List<UpgradeBonusBase> UpgradeBonuses
        {
            get { return upgradeBonuses; }
        }

        partial void ApplyMoneyBoost(ref int money)
        {
            money = Mathf.RoundToInt(money * HelicopterBoosts.GetMoneyPercentage());
        }

        partial void ApplyExperienceBoost(ref int experience)
        {
            experience = Mathf.RoundToInt(experience * HelicopterBoosts.GetExperiencePercentage());
        }

        partial void WriteUpgradeBonuses(StringBuilder builder)
        {
            builder.Append(UpgradeBonusBase.Serialize(upgradeBonuses));
        }

        partial void ReadUpgradeBonuses(XmlElement pilot)
        {
            upgradeBonuses = UpgradeBonusBase.Deserialize(pilot);
        }
    }
}
