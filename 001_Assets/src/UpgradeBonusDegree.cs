/// <summary>
/// Tier of a timed upgrade; None is the kind without tiers. Stored as an int in the profile.
/// </summary>
public enum UpgradeBonusDegree
{
    None = 0,
    First,
    Second,
    Third
}
