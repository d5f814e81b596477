using System;
using System.Collections.Generic;

/// <summary>
/// Ranks by experience, the rank each helicopter model needs, and the bonus each model gives.
/// </summary>
public static class RankHelper
{
    /// <summary>
    /// The least experience of each rank, in the order of the Rank enum.
    /// </summary>
    private static readonly int[] minExperienceForRank =
    {
        0, 1000, 3000, 6000, 10000, 15000, 22000, 30000, 40000, 55000, 75000, 100000, 130000, 170000
    };

    public static Rank MaxRank
    {
        get { return Rank.Knight; }
    }

    public static int GetMinExperienceForRank(Rank rank)
    {
        return minExperienceForRank[(int)rank];
    }

    /// <summary>
    /// The highest rank whose least experience has been reached; negative experience is a Recruit.
    /// </summary>
    public static Rank GetRankByExperience(int experience)
    {
        Rank result = Rank.Recruit;
        for (int i = 0; i < minExperienceForRank.Length; i++)
        {
            if (experience >= minExperienceForRank[i])
            {
                result = (Rank)i;
            }
        }

        return result;
    }

    public static Rank GetMinRankForHelicopter(HelicopterModelType helicopterModelType)
    {
        switch (helicopterModelType)
        {
            case HelicopterModelType.Md500:
            case HelicopterModelType.Uh1:
            case HelicopterModelType.As332:
                return Rank.Recruit;
            case HelicopterModelType.Mi8:
            case HelicopterModelType.W3A:
                return Rank.Corporal;
            case HelicopterModelType.Mi24:
            case HelicopterModelType.Ah1W:
            case HelicopterModelType.Lynx:
                return Rank.Sergeant;
            case HelicopterModelType.Pah2:
            case HelicopterModelType.Ka50:
                return Rank.SecondLieutenant;
            case HelicopterModelType.Ka52:
            case HelicopterModelType.Ah64:
            case HelicopterModelType.Ch14:
                return Rank.FirstLieutenant;
            case HelicopterModelType.Mi28:
            case HelicopterModelType.Uh60:
            case HelicopterModelType.Csh2:
                return Rank.Captain;
            case HelicopterModelType.X2:
            case HelicopterModelType.Rah66:
                return Rank.Major;
            case HelicopterModelType.Ka58:
            case HelicopterModelType.Rah66Shambi:
                return Rank.LieutenantColonel;
            case HelicopterModelType.At99:
            case HelicopterModelType.Ka85:
                return Rank.Colonel;
        }

        return Rank.Recruit;
    }

    public static bool CanThatRankHaveHelicopter(Rank rank, HelicopterModelType helicopterModelType)
    {
        return rank >= GetMinRankForHelicopter(helicopterModelType);
    }

    /// <summary>
    /// The rank after this one; the top rank stays.
    /// </summary>
    public static Rank GetNextRank(Rank rank)
    {
        return rank < MaxRank ? rank + 1 : MaxRank;
    }

    /// <summary>
    /// The models a pilot promoted from oldRank to newRank can now have.
    /// </summary>
    public static HelicopterModelType[] GetNewHelicoptersForRank(Rank oldRank, Rank newRank)
    {
        var result = new List<HelicopterModelType>();
        foreach (HelicopterModelType helicopterModelType in Enum.GetValues(typeof(HelicopterModelType)))
        {
            Rank minRank = GetMinRankForHelicopter(helicopterModelType);
            if (minRank > oldRank && minRank <= newRank)
            {
                result.Add(helicopterModelType);
            }
        }
        return result.ToArray();
    }

    /// <summary>
    /// The experience a round gives is multiplied by this: 1 plus the model's experience bonus.
    /// </summary>
    public static float GetHelicopterExperienceMultiplier(HelicopterModelType helicopterModelType)
    {
        return 1 + HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).ExperienceBonusInPercentage / 100f;
    }

    /// <summary>
    /// The money a round gives is multiplied by this: 1 plus the model's money bonus.
    /// </summary>
    public static float GetHelicopterMoneyMultiplier(HelicopterModelType helicopterModelType)
    {
        return 1 + HelicopterModelTypeDataFactory.GetHelicopterModelTypeData(helicopterModelType).MoneyBonusInPercentage / 100f;
    }

    /// <summary>
    /// The rank's name as the menus show it: the words of its name, "Second Lieutenant".
    /// </summary>
    public static string GetRankString(Rank rank)
    {
        var name = rank.ToString();
        var builder = new System.Text.StringBuilder(name.Length + 4);
        for (int i = 0; i < name.Length; i++)
        {
            if (i > 0 && char.IsUpper(name[i]))
            {
                builder.Append(' ');
            }
            builder.Append(name[i]);
        }
        return builder.ToString();
    }

    /// <summary>
    /// The rank's badge, one texture a rank by its number: MenuRank0 for a Recruit.
    /// </summary>
    public static UnityEngine.Texture GetTextureOfRank(Rank rank)
    {
        return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRank" + (int)rank];
    }

    /// <summary>
    /// The gold the mission results announce for reaching a rank: nothing gives gold for a rank, so
    /// none.
    /// </summary>
    public static int GetGoldRewardForRank(Rank rank)
    {
        return 0;
    }
}
