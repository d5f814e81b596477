/// <summary>
/// Explicit byte values stay fixed even if the members are reordered.
/// </summary>
public enum MatchmakingMode : byte
{
    FillRoom = 0,
    SerialMatching = 1,
    RandomMatching = 2
}
