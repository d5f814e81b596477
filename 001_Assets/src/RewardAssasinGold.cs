using UnityEngine;

/// <summary>
/// Gold Assassin award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardAssasinGold : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardAssasinGold;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAssasinGold"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for seven kills in a round with little damage dealt and no deaths.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за семь побед за раунд при малом уроне и без гибели.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Gold Assassin";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Золотой убийца";
        }
    }
}
