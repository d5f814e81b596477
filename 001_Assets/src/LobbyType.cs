/// <summary>
/// Values start at 1, so default(LobbyType), zero, matches no named member.
/// </summary>
public enum LobbyType : byte
{
    Default = 1,
    SqlLobby = 2
}
