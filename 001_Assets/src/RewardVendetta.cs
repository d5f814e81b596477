using UnityEngine;

/// <summary>
/// Vendetta award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardVendetta : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardVendetta;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardVendetta"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for taking revenge on your killer three times in a round.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за три отмщения своему убийце за раунд.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Vendetta";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Вендетта";
        }
    }
}
