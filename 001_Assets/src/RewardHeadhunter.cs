using UnityEngine;

/// <summary>
/// Headhunter award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardHeadhunter : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardHeadhunter;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardHeadhunter"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for destroying the leader three times in a round.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за трижды уничтоженного лидера за раунд.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Headhunter";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Охотник за головами";
        }
    }
}
