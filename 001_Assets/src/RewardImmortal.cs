/*
 * Supplies the RewardBase members for the Immortal round award: the Reward value RewardImmortal,
 * its icon from the shared menu texture table, and the English and Russian strings that
 * RewardBase.Name and Description choose between by the profile's language.
 */
using UnityEngine;

/// <summary>
/// Immortal award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardImmortal : RewardBase
{
    public override Reward Reward
    {
        get
        {
            // UniqueKey is this value's name, so renaming the enum member changes the key saved in
            // a pilot's RewardData.
            return Reward.RewardImmortal;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardImmortal"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for dealing three times your helicopter's health in damage in a round without dying.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за урон, втрое больший здоровья своего вертолета, за раунд без гибели.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Immortal";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Бессмертный";
        }
    }
}
