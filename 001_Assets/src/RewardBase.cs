using Assets.Scripts.World.Players.Rewards;
using UnityEngine;

/// <summary>
/// A medal: which Reward it is, its icon, and its name and description in the profile's language
/// (English for any language other than Russian). A pilot's medal is saved as a RewardData holding
/// the UniqueKey and the DegreeValue.
/// </summary>
public abstract class RewardBase
{
    protected RewardBase()
    {
        DegreeValue = RewardDegree.None;
    }

    public abstract Reward Reward { get; }

    public abstract Texture Texture { get; }

    /// <summary>
    /// The degree the medal was given in; None for a medal without degrees.
    /// </summary>
    public RewardDegree DegreeValue { get; set; }

    /// <summary>
    /// The key the pilot's RewardData keeps: the Reward's name.
    /// </summary>
    public string UniqueKey
    {
        get { return Reward.ToString(); }
    }

    public string Name
    {
        get { return Profile.ProfileData.Language == Language.Russian ? NameRus : NameEng; }
    }

    public string Description
    {
        get { return Profile.ProfileData.Language == Language.Russian ? DescriptionRus : DescriptionEng; }
    }

    protected abstract string DescriptionEng { get; }

    protected abstract string DescriptionRus { get; }

    protected abstract string NameEng { get; }

    protected abstract string NameRus { get; }
}
