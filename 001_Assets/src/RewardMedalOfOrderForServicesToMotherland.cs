/*
 * Defines the reward for Reward.MedalOfOrderForServicesToMotherland. It supplies the enum value
 * that RewardHelper uses as its cache key, a texture looked up in the shared menu texture table on
 * every read, and English and Russian name and description strings for the base class to choose
 * between.
 */
using UnityEngine;

public class RewardMedalOfOrderForServicesToMotherland : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.MedalOfOrderForServicesToMotherland;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMedalOfOrderForServicesToMotherland"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued to the player who destroyed 700 helicopters, having 60% of efficiency (death to kill ratio).";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается игроку, уничтожившему более 700 вертолетов и эффективность которого не менее 60% (соотношение фрагов к смертям).";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Medal of Order for Services to Motherland";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Медаль Ордена за Заслуги перед Отечеством";
        }
    }

    /// <summary>
    /// This is a static member, so it is reached through the class name rather than through a
    /// RewardBase reference, and it returns false regardless of the pilot's totals.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
