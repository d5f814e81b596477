using UnityEngine;

/// <summary>
/// Warrior award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardWarrior : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardWarrior;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardWarrior"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for many destroyed enemies.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за множество уничтоженных противников.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Warrior";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Воин";
        }
    }
}
