using UnityEngine;

/// <summary>
/// Assassin award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardAssasin : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardAssasin;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAssasin"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for four kills in a round with little damage dealt and no deaths.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за четыре победы за раунд при малом уроне и без гибели.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Assassin";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Убийца";
        }
    }
}
