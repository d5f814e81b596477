/*
 * Defines the reward for Reward.GoldStarMedal. It supplies the enum value that RewardHelper uses
 * as its cache key, a texture looked up in the shared menu texture table each time the property is
 * read, and English and Russian name and description strings for the base class to choose between.
 */
using UnityEngine;

public class RewardGoldStarMedal : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.GoldStarMedal;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardGoldStarMedal"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued to the player who destroyed 500 helicopters, having 60% of efficiency (death to kill ratio).";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается игроку, уничтожившему более 500 вертолетов и эффективность которого не менее 60% (соотношение фрагов к смертям).";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Gold Star Medal";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Медаль «Золотая Звезда»";
        }
    }

    /// <summary>
    /// This is a static member, so it is not an override of anything on RewardBase, and it returns
    /// false whatever the pilot's state.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
