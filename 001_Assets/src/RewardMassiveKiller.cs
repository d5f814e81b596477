using UnityEngine;

/// <summary>
/// Massive Killer award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardMassiveKiller : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardMassiveKiller;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMassiveKiller"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for three kills within ten seconds.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за три победы за десять секунд.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Massive Killer";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Массовый убийца";
        }
    }
}
