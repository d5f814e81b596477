/*
 * Defines the reward for Reward.MedalOfHonor. It supplies the enum value that RewardHelper uses as
 * its cache key, a texture looked up in the shared menu texture table on every read, and English
 * and Russian name and description strings for the base class to choose between.
 */
using UnityEngine;

public class RewardMedalOfHonor : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.MedalOfHonor;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMedalOfHonor"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued to the player who destroyed 10 or more helicopters and got less than 5 deaths in one round, 3 of 10 helicopters must be of higher level than player’s helicopter.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за уничтожение более 10 вертолетов и менее 5 смертей, 3 вертолета из 10 должны быть выше уровня игрока.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Medal of Honor";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Медаль за Отвагу";
        }
    }
}
