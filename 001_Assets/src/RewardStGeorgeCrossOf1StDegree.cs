using UnityEngine;

/// <summary>
/// St. George Cross of the 1st degree award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardStGeorgeCrossOf1StDegree : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.StGeorgeCrossOf1StDegree;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf1StDegree"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for the highest personal courage in battle.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за высшую личную храбрость в бою.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "St. George Cross of the 1st degree";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Георгиевский крест 1-й степени";
        }
    }
}
