using UnityEngine;

/// <summary>
/// Airman's Medal award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardAirmansMedal : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.AirmansMedal;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirmansMedal"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for heroism that involved voluntary risk of life.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за героизм, связанный с добровольным риском для жизни.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Airman's Medal";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Медаль летчика";
        }
    }
}
