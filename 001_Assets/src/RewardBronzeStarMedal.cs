using UnityEngine;

/// <summary>
/// Bronze Star Medal award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardBronzeStarMedal : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.BronzeStarMedal;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardBronzeStarMedal"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for heroic or meritorious achievement in combat.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за героизм или заслуги в бою.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Bronze Star Medal";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Медаль «Бронзовая звезда»";
        }
    }
}
