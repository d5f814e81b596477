/*
 * Defines the reward for Reward.NesterovMedal. It supplies the enum value that RewardHelper uses
 * as its cache key, a texture looked up in the shared menu texture table on every read, and
 * English and Russian name and description strings for the base class to choose between.
 */
using UnityEngine;

public class RewardNesterovMedal : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.NesterovMedal;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardNesterovMedal"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued to the player who destroyed 10 helicopters or more and without being killed in one round.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается, если игрок уничтожил более 10 вертолетов и ни разу не умер.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Nesterov Medal";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Медаль Нестерова";
        }
    }
}
