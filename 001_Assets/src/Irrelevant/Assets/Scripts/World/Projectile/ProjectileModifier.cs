/*
 * Three projectile variants, implicitly numbered Standart 0, Chemical 1, Explosion 2.
 */
namespace Irrelevant.Assets.Scripts.World.Projectile
{
    public enum ProjectileModifier
    {
        Standart,
        Chemical,
        Explosion
    }
}
