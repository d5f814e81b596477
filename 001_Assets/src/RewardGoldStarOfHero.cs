/*
 * Defines the reward for Reward.GoldStarOfHero. It supplies the enum value that RewardHelper uses
 * as its cache key, a texture looked up in the shared menu texture table on every read, and
 * English and Russian name and description strings for the base class to choose between.
 */
using UnityEngine;

public class RewardGoldStarOfHero : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.GoldStarOfHero;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardGoldStarOfHero"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued to the player who destroyed 1500 helicopters, having 65% of efficiency (death to kill ratio).";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается игроку, уничтожившему более 1500 вертолетов, имея эффективность не менее 65% (соотношение убийств к смертям).";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "«Gold Star» of Hero";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "«Золотая звезда» Героя";
        }
    }

    /// <summary>
    /// This is a static member, so it cannot override a base member, and it reports false whatever
    /// the pilot's record.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
