using UnityEngine;

/// <summary>
/// Sniper award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardSniper : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardSniper;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardSniper"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for accurate shooting.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за меткую стрельбу.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Sniper";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Снайпер";
        }
    }
}
