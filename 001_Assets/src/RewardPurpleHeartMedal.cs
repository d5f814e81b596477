using UnityEngine;

/// <summary>
/// Purple Heart award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardPurpleHeartMedal : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.PurpleHeartMedal;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardPurpleHeartMedal"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued to the pilot wounded in action.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается пилоту, раненому в бою.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Purple Heart";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Медаль «Пурпурное сердце»";
        }
    }
}
