/// <summary>
/// Ranks by experience, and the rank each helicopter model needs.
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
}
