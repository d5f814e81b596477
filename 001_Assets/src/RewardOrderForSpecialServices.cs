using UnityEngine;

/// <summary>
/// Order for Special Services award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardOrderForSpecialServices : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.OrderForSpecialServices;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardOrderForSpecialServices"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for special services in combat operations.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за особые заслуги в боевых операциях.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Order for Special Services";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Орден «За особые заслуги»";
        }
    }
}
