/*
 * Converts a helicopter's upgrade list to and from XML. Serialize writes an "upgrades" element
 * with one "upgrade" child per entry, and Deserialize reads the "upgrades/upgrade" path under the
 * element it is given. Both directions share the tag and attribute constants, so renaming one
 * affects both.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Assets.Scripts.World.Players.PilotData
{
    public class UpgradeData
    {
        private const string AttributeUpgradeLevel = "level";
        private const string AttributeUpgradeType = "type";

        private const string TagUpgrade = "upgrade";
        private const string TagUpgrades = "upgrades"; 

        public UpgradeData (HelicopterUpgradeType upgradeType, HelicopterUpgradeLevel upgradeLevel)
        {
            UpgradeType = upgradeType;
            UpgradeLevel = upgradeLevel;
        }

        public HelicopterUpgradeLevel UpgradeLevel { get; set; }

        public HelicopterUpgradeType UpgradeType { get; set; }

        public static List<UpgradeData> Deserialize (XmlElement helicopter)
        {
            var upgrades = new List<UpgradeData>(30);
            // A null element yields an empty list rather than an error.
            if (helicopter != null)
            {
                var elements = helicopter.SelectNodes(string.Format("{0}/{1}", TagUpgrades, TagUpgrade));
                if (elements != null)
                {
                    foreach (XmlElement element in elements)
                    {
                        // Entries without a type attribute are skipped. The level attribute is not
                        // checked, so a missing or non-numeric level makes Convert throw a
                        // FormatException.
                        if (element != null && SystemXMLExtensions.HasAttributes(element) && element.HasAttribute(AttributeUpgradeType))
                        {
                            // Integers are cast without range checks, so type="2" gives
                            // (HelicopterUpgradeType)2 even if no member has that value.
                            var type = (HelicopterUpgradeType)System.Convert.ToInt32(element.GetAttribute(AttributeUpgradeType));
                            var level = (HelicopterUpgradeLevel)System.Convert.ToInt32(element.GetAttribute(AttributeUpgradeLevel));
                            upgrades.Add(new UpgradeData(type, level));
                        }
                    }
                }
            }
            return upgrades;
        }
        
        public static string Serialize (List<UpgradeData> upgrades)
        {
            var builder = new StringBuilder(100);
            builder.Append(string.Format("<{0}>", TagUpgrades));
            foreach (var upgrade in upgrades)
            {
                // Enums are written as integers to match the parsing in Deserialize. For example,
                // type 2 and level 1 give <upgrade type="2" level="1"></upgrade>.
                builder.Append(string.Format(
                                    "<{0} {1}=\"{2}\" {3}=\"{4}\"></{0}>", 
                                     TagUpgrade, 
                                     AttributeUpgradeType, (int)upgrade.UpgradeType,
                                     AttributeUpgradeLevel, (int)upgrade.UpgradeLevel));
            }
            builder.Append(string.Format("</{0}>", TagUpgrades));
            return builder.ToString();
        }
    }
}
