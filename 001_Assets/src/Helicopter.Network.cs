/// <summary>
/// Helicopter's part in the network: what a copy of another player's helicopter takes from his
/// stream (NetworkRigidbody), and the speed it chases his position with.
/// </summary>
public partial class Helicopter
{
    /// <summary>
    /// The speed at which a remote copy moves toward the last position received.
    /// </summary>
    public float ExtrapolationVelocity { get; set; }

    public bool IsFireBullet { get; set; }

    public bool IsFireRocket { get; set; }
}
