/*
 * Supplies the RewardBase members for Gold Immortal, the five-times-health step above Immortal:
 * its Reward value, its menu icon, and the English and Russian name and description that
 * RewardBase picks between by the profile's language.
 */
using UnityEngine;

/// <summary>
/// Gold Immortal award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardImmortalGold : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardImmortalGold;
        }
    }

    public override Texture Texture
    {
        get
        {
            // Each read of Texture looks the icon up again by this path in CommonGameObject's
            // texture table, since this class keeps no cached copy.
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardImmortalGold"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for dealing five times your helicopter's health in damage in a round without dying.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за урон, впятеро больший здоровья своего вертолета, за раунд без гибели.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Gold Immortal";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Золотой бессмертный";
        }
    }
}
