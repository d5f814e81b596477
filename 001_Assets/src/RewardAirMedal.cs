using UnityEngine;

/// <summary>
/// Air Medal award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardAirMedal : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.AirMedal;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirMedal"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued to the pilot for the first completed mission.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается пилоту за первую выполненную миссию.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Air Medal";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Воздушная медаль";
        }
    }

    /// <summary>
    /// The medal of the first completed mission: presented once the mission played is completed, while the
    /// pilot does not have it.
    /// </summary>
    public static bool NeedToPresent()
    {
        return MissionHelper.IsMissionCompleted(PlayerFactory.MissionDescription.Key, PlayerFactory.MissionDescription.ComplexityDegree)
            && !Assets.Scripts.World.Players.Rewards.RewardHelper.HasCurrentPilotGotReward(Reward.AirMedal);
    }
}
