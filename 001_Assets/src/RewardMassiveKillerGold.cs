using UnityEngine;

/// <summary>
/// Gold Massive Killer award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardMassiveKillerGold : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardMassiveKillerGold;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMassiveKillerGold"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for three kills within five seconds.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за три победы за пять секунд.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Gold Massive Killer";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Золотой массовый убийца";
        }
    }
}
