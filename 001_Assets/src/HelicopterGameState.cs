/// <summary>
/// The own helicopter's state kept for one tournament game (Helicopter.MineHelicopterGameState):
/// ammunition and hit points, to go on with when the player comes back to the same game.
/// </summary>
public class HelicopterGameState
{
    public int TournamentGameId { get; set; }

    public int AutoAimingRockets { get; set; }

    public int Rockets { get; set; }

    public int Bullets { get; set; }

    public float HitPoints { get; set; }
}
