/// <summary>
/// The flash at a rocket pod when a rocket leaves it: a muzzle flash (EffFire) of the rocket
/// launchers.
/// </summary>
public class EffRocketStart : EffFire
{
}
