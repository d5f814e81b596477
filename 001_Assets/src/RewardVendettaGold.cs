using UnityEngine;

/// <summary>
/// Gold Vendetta award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardVendettaGold : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardVendettaGold;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardVendettaGold"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for taking revenge on your killer five times in a round.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за пять отмщений своему убийце за раунд.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Gold Vendetta";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Золотая вендетта";
        }
    }
}
