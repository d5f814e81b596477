using UnityEngine;

/// <summary>
/// Distinguished Flying Cross award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardDistinguishedFlyingCross : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.DistinguishedFlyingCross;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardDistinguishedFlyingCross"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for heroism or extraordinary achievement in flight.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за героизм или выдающиеся достижения в полете.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Distinguished Flying Cross";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Крест «За летные боевые заслуги»";
        }
    }
}
