/*
 * Defines the reward for Reward.MedalOfCourage. It supplies the enum value that RewardHelper uses
 * as its cache key, a texture looked up in the shared menu texture table on every read, and
 * English and Russian name and description strings for the base class to choose between.
 */
using UnityEngine;

public class RewardMedalOfCourage : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.MedalOfCourage;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMedalOfCourage"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued to the player who destroyed 10 or more helicopters and got less than 5 deaths in one round.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за уничтожение в бою более 10 вертолетов и менее 5 смертей.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Medal of Courage";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Медаль за Мужество";
        }
    }
}
