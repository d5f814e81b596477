/*
 * Describes the Gold Bulletproof medal, which asks five times the helicopter's health in damage
 * per death where Bulletproof asks three times: its Reward value, its icon looked up by path among
 * the menu textures, and its English and Russian name and description, which RewardBase picks
 * between by the profile's language.
 */
using UnityEngine;

/// <summary>
/// Gold Bulletproof award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardBulletproofGold : RewardBase
{
    public override Reward Reward
    {
        get
        {
            // UniqueKey turns this into "RewardBulletproofGold", the key kept in a pilot's
            // RewardData.
            return Reward.RewardBulletproofGold;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardBulletproofGold"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for dealing five times your helicopter's health in damage for each death in a round.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за урон, впятеро больший здоровья своего вертолета, на каждую гибель за раунд.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Gold Bulletproof";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Золотой пуленепробиваемый";
        }
    }
}
