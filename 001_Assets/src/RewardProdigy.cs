using UnityEngine;

/// <summary>
/// Prodigy award: maps the enum value to its menu icon and to the English and Russian
/// display strings.
/// </summary>
public class RewardProdigy : RewardBase
{
    public override Reward Reward
    {
        get
        {
            return Reward.RewardProdigy;
        }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardProdigy"];
        }
    }

    protected override string DescriptionEng
    {
        get
        {
            return "Issued for destroying an enemy far above your level.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return "Выдается за уничтожение противника намного выше вашего уровня.";
        }
    }

    protected override string NameEng
    {
        get
        {
            return "Prodigy";
        }
    }

    protected override string NameRus
    {
        get
        {
            return "Вундеркинд";
        }
    }
}
