using UnityEngine;

/// <summary>
/// Air Force Cross award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardAirForceCross : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.AirForceCross;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirForceCross"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for extraordinary heroism in combat flight.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за исключительный героизм в боевом полете.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Air Force Cross";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Крест ВВС";
        }
    }
}
