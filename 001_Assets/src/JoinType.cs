/// <summary>
/// Internal room join modes: create, join, join random, or join or create on demand.
/// </summary>
internal enum JoinType
{
    CreateGame,
    JoinGame,
    JoinRandomGame,
    JoinOrCreateOnDemand
}
