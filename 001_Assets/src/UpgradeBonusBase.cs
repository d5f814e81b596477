/*
 * Models a timed bonus that a pilot can own, and turns a list of them to and from a compact XML
 * fragment. Subclasses supply the kind, duration, price, texts, icon and value. This base keeps
 * the degree and the install time, and derives from them the time left and whether the bonus is
 * still running. GetInstance maps a kind and degree to the concrete subclass. Deserialize uses it
 * for every stored entry whose period is 0, while entries with a period become UpgradeBonusBoost
 * directly. Serialize writes the same four attributes that Deserialize reads, so the tag and
 * attribute names must stay in step with saved data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

public abstract class UpgradeBonusBase
{
    /// <summary>
    /// These short XML names are stored in saved data; a saved list looks like &lt;ubs&gt;&lt;ub
    /// b="1" c="..." d="2" p="0"&gt;&lt;/ub&gt;&lt;/ubs&gt;, so renaming any of them makes earlier
    /// saves unreadable.
    /// </summary>
    private const string AttributeTimeInstalled = "c";
    private const string AttributeUpgradeBonus = "b";
    private const string AttributeDegree = "d";
    private const string AttributePeriodInDays = "p";
    private const string TagUpgradeBonus = "ub";
    private const string TagUpgradeBonuses = "ubs";

    public abstract UpgradeBonus UpgradeBonus { get; }
    public abstract int DurationInSeconds { get; }

    /// <summary>
    /// Days a boost bought by period lasts (UpgradeBonusBoost); 0 for the kinds with degrees.
    /// </summary>
    public virtual int PeriodInDays
    {
        get { return 0; }
    }

    // has to be localized string
    public abstract string Name { get; }

    public abstract int PriceInGold { get; }

    // icon
    public abstract UnityEngine.Texture Texture { get; }

    // has to be localized string
    public abstract string Description { get; }

    // value it returns
    public abstract float Value { get; }

    /// <summary>
    /// Leaves UtcTimeInstalled at the default DateTime, so with the 24-hour duration of
    /// UpgradeBonusXp and UpgradeBonusRepair such an instance counts as not installed; the helper
    /// uses these for templates, prices and texts.
    /// </summary>
    public UpgradeBonusBase(UpgradeBonusDegree upgradeBonusDegree)
    {
        Degree = upgradeBonusDegree;
    }

    public UpgradeBonusBase(UpgradeBonusDegree upgradeBonusDegree, DateTime utcTimeInstalled)
    {
        Degree = upgradeBonusDegree;
        UtcTimeInstalled = utcTimeInstalled;
    }

    public UpgradeBonusDegree Degree { get;  protected set; }
    public DateTime UtcTimeInstalled { get; protected set; }

    /// <summary>
    /// Time left is install time plus DurationInSeconds minus now, cut to whole seconds and floored
    /// at 0. Example: with a duration of 86400, a bonus installed 12 hours ago gives 43200, and one
    /// installed 25 hours ago gives 0.
    /// </summary>
    public int SecondsLeft
    {
        get
        {       
            TimeSpan timeSpan = UtcTimeInstalled.AddSeconds(DurationInSeconds) - DateTime.UtcNow;
            if (timeSpan.TotalSeconds > 0)
            {
                return (int)timeSpan.TotalSeconds;
            }

            return 0;
        }
    }

    /// <summary>
    /// Goes by whole seconds, so with under one second left SecondsLeft is already 0 and this is
    /// false.
    /// </summary>
    public bool IsInstalled
    {
        get
        {
            return SecondsLeft > 0;
        }
    }

    /// <summary>
    /// False only for None, which is the degree the helper uses for the kinds without tiers.
    /// </summary>
    public bool HasDegree
    {
        get 
        {
            return Degree != UpgradeBonusDegree.None;
        }
    }
    

    /// <summary>
    /// Throws for any UpgradeBonus value without a case here. A new kind must be added to both
    /// overloads. The kinds without degrees are boosts sold by period, here for one day.
    /// </summary>
    public static UpgradeBonusBase GetInstance(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree)
    {
        // The degree reaches only Xp and Repair; for the boost kinds it is dropped.
        switch (upgradeBonus)
        {
            case UpgradeBonus.Xp:
                return new UpgradeBonusXp(upgradeBonusDegree);
            case UpgradeBonus.Repair:
                return new UpgradeBonusRepair(upgradeBonusDegree);
            case UpgradeBonus.Shield:
            case UpgradeBonus.Gesture:
            case UpgradeBonus.Silver:
            case UpgradeBonus.Radar:
                return new UpgradeBonusBoost(upgradeBonus, 1);
        }

        throw new NotImplementedException("no class for UpgradeBonus " + upgradeBonus);
    }

    /// <summary>
    /// Same mapping as the overload above but keeps the install time, so the result can still be
    /// running; loading and buying use this one.
    /// </summary>
    public static UpgradeBonusBase GetInstance(UpgradeBonus upgradeBonus, UpgradeBonusDegree upgradeBonusDegree, DateTime utcTimeInstalled)
    {
        switch (upgradeBonus)
        {
            case UpgradeBonus.Xp:
                return new UpgradeBonusXp(upgradeBonusDegree, utcTimeInstalled);
            case UpgradeBonus.Repair:
                return new UpgradeBonusRepair(upgradeBonusDegree, utcTimeInstalled);
            case UpgradeBonus.Shield:
            case UpgradeBonus.Gesture:
            case UpgradeBonus.Silver:
            case UpgradeBonus.Radar:
                return new UpgradeBonusBoost(upgradeBonus, 1, utcTimeInstalled);
        }

        throw new NotImplementedException("no class for UpgradeBonus " + upgradeBonus);
    }

    /// <summary>
    /// Reads the ub children of the ubs child of pilot; a null pilot or no matches gives an empty
    /// list. An entry without a b attribute, or with a non-integer b, is skipped. The cast to
    /// UpgradeBonus does no range check, so an unknown number reaches GetInstance and throws there,
    /// which stops the whole load.
    /// </summary>
    public static List<UpgradeBonusBase> Deserialize(XmlNode pilot)
    {
        List<UpgradeBonusBase> upgradeBonuses = new List<UpgradeBonusBase>(10);

        if (pilot != null)
        {
            XmlNodeList upgradeBonusNodes = pilot.SelectNodes(string.Format("{0}/{1}", TagUpgradeBonuses, TagUpgradeBonus));
            if (upgradeBonusNodes != null)
            {
                foreach (XmlNode node in upgradeBonusNodes)
                {
                    if (node != null && node.Attributes != null && node.Attributes[AttributeUpgradeBonus] != null)
                    {
                        int upgradeInt = -1;
                        if (int.TryParse(node.Attributes[AttributeUpgradeBonus].Value, out upgradeInt))
                        {
                            var upgradeBonus = (UpgradeBonus)upgradeInt;
                            // Without a c attribute the install time stays the default DateTime,
                            // so the loaded bonus counts as expired.
                            var utcTimeInstalled = new DateTime();
                            if (node.Attributes[AttributeTimeInstalled] != null)
                            {
                                utcTimeInstalled =
                                    DateTimeHelper.StringToDateTime(node.Attributes[AttributeTimeInstalled].Value,
                                                                           utcTimeInstalled);
                            }

                            // A missing or non-integer d leaves the degree at None.
                            var upgradeBonusDegree = UpgradeBonusDegree.None;
                            if (node.Attributes[AttributeDegree] != null)
                            {
                                int degree = 0;
                                if (int.TryParse(node.Attributes[AttributeDegree].Value, out degree))
                                {
                                    upgradeBonusDegree = (UpgradeBonusDegree) degree;
                                }
                            }

                            // A boost bought by period has its days and no degree.
                            int periodInDays = 0;
                            if (node.Attributes[AttributePeriodInDays] != null)
                            {
                                // A failed parse sets periodInDays to 0, so the entry is then
                                // built by degree.
                                int.TryParse(node.Attributes[AttributePeriodInDays].Value, out periodInDays);
                            }

                            // Example: b="3" p="7" gives a seven-day UpgradeBonusBoost of kind 3.
                            // With b="3" p="0" the entry goes through GetInstance instead, which
                            // makes a one-day boost for a boost kind, or a degree bonus for Xp and
                            // Repair.
                            upgradeBonuses.Add(periodInDays > 0
                                ? new UpgradeBonusBoost(upgradeBonus, periodInDays, utcTimeInstalled)
                                : GetInstance(upgradeBonus, upgradeBonusDegree, utcTimeInstalled));
                        }
                    }
                }

            }
        }

        return upgradeBonuses;
    }

    /// <summary>
    /// Writes every entry with all four attributes, including d for boosts and p="0" for degree
    /// kinds; the list must not be null. Deserialize reads the output back from the node that
    /// contains it.
    /// </summary>
    public static string Serialize(List<UpgradeBonusBase> upgradeBonuses)
    {
        StringBuilder builder = new StringBuilder(10);
        builder.Append(string.Format("<{0}>", TagUpgradeBonuses));

        foreach (UpgradeBonusBase upgradeBonus in upgradeBonuses)
        {
            builder.Append(
                string.Format("<{0} {1}=\"{2}\" {3}=\"{4}\" {5}=\"{6}\" {7}=\"{8}\"></{0}>", 
                TagUpgradeBonus,
                AttributeUpgradeBonus,
                (int)upgradeBonus.UpgradeBonus,
                AttributeTimeInstalled,
                DateTimeHelper.DateTimeToString(upgradeBonus.UtcTimeInstalled),
                AttributeDegree,
                (int)upgradeBonus.Degree,
                AttributePeriodInDays,
                upgradeBonus.PeriodInDays));
        }

        builder.Append(
               string.Format("</{0}>", TagUpgradeBonuses));

        return builder.ToString();        
    }
}
