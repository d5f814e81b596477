public enum GameType
{
    // Game types
    DeathMatch = 0,
    /// <summary>
    /// Values are set explicitly and are not contiguous.
    /// </summary>
    Mission = 4,
    NotImplemented = 999
}
