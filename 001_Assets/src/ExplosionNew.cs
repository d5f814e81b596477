/// <summary>
/// The explosion of a barrel (its prefab, with the player who set it off as the x of its turn): its
/// RPCs go in their own network group, which the barrels' manager clears after each explosion.
/// </summary>
public class ExplosionNew
{
    public const int NetworkGroupId = 1;
}
