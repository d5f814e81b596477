using UnityEngine;

/// <summary>
/// Gold Prodigy award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardProdigyGold : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardProdigyGold;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardProdigyGold"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for destroying enemies far above your level several times in a round.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за многократное уничтожение противников намного выше вашего уровня за раунд.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Gold Prodigy";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Золотой вундеркинд";
        }
    }
}
