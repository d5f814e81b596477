using UnityEngine;

/// <summary>
/// Experienced award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardExperienced : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardExperienced;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardExperienced"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for a long time spent in battles.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за долгое время, проведенное в боях.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Experienced";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Опытный";
        }
    }
}
