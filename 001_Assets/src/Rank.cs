/// <summary>
/// Fourteen ranks declared from Recruit (0) to Knight (13).
/// </summary>
public enum Rank
{
    Recruit,
    Corporal,
    Sergeant,
    SecondLieutenant,
    FirstLieutenant,
    Captain,
    Major,
    LieutenantColonel,
    Colonel,
    BrigadierGeneral,
    MajorGeneral,
    LieutenantGeneral,
    Marshal,
    Knight
}
