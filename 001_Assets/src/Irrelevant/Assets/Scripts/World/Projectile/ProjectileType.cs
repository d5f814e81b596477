/*
 * Four projectile kinds, numbered in declaration order from Bullet 0 through ExplosionWave 3.
 */
namespace Irrelevant.Assets.Scripts.World.Projectile
{
    public enum ProjectileType
    {
        Bullet,
        Rocket,
        RocketWithAutoAiming,
        ExplosionWave
    }
}
