public enum GameType
{
    // Game types
    DeathMatch = 0,
    /// <summary>
    /// The rated multiplayer round: hits and deaths move the players' ratings.
    /// </summary>
    Standart = 1,
    /// <summary>
    /// Values are set explicitly and are not contiguous.
    /// </summary>
    Mission = 4,
    NotImplemented = 999
}
