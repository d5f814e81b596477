/*
 * Describes the Bulletproof medal for RewardBase: the Reward value it stands for, its icon looked
 * up by path among the menu textures, and its English and Russian name and description, of which
 * RewardBase shows the Russian ones only when the profile's language is Russian.
 */
using UnityEngine;

/// <summary>
/// Bulletproof award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardBulletproof : RewardBase
{
    public override Reward Reward
    {
        get
        {
            // RewardBase's UniqueKey is this value's name, "RewardBulletproof", which is the key a
            // pilot's saved RewardData holds.
            return Reward.RewardBulletproof;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardBulletproof"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for dealing three times your helicopter's health in damage for each death in a round.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за урон, втрое больший здоровья своего вертолета, на каждую гибель за раунд.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Bulletproof";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Пуленепробиваемый";
        }
    }
}
