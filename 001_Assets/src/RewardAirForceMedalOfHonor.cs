using UnityEngine;

/// <summary>
/// Air Force Medal of Honor award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardAirForceMedalOfHonor : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.AirForceMedalOfHonor;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirForceMedalOfHonor"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for valour in action above and beyond the call of duty.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за доблесть в бою сверх долга службы.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Air Force Medal of Honor";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Медаль Почета ВВС";
        }
    }
}
