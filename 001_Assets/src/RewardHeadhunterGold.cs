using UnityEngine;

/// <summary>
/// Gold Headhunter award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardHeadhunterGold : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardHeadhunterGold;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardHeadhunterGold"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for destroying the leader five times in a round.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за пять раз уничтоженного лидера за раунд.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Gold Headhunter";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Золотой охотник за головами";
        }
    }
}
