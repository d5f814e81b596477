/// <summary>
/// The flame at a rocket launcher's end as a rocket leaves ("Prefabs/eff rocket_start"): a muzzle
/// effect like the gun's, played by Shoot.
/// </summary>
public class EffRocketStart : EffFire
{
}
