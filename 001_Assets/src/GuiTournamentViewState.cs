/// <summary>
/// Tournament view mode: None (0), Players (1) or Tree (2).
/// </summary>
public enum GuiTournamentViewState
{
    None,
    Players,
    Tree
}
