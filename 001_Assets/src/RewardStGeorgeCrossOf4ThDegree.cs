using UnityEngine;

/// <summary>
/// St. George Cross of the 4th degree award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardStGeorgeCrossOf4ThDegree : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.StGeorgeCrossOf4ThDegree;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf4ThDegree"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for personal courage in battle.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за личную храбрость в бою.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "St. George Cross of the 4th degree";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Георгиевский крест 4-й степени";
        }
    }
}
