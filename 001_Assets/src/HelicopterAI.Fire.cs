using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

/// <summary>
/// A bot's fire, when its mission tells it to: at the cross-hair point of its model, with the shots
/// the replays fire (bullets 10 at 2000, rockets 50 at 1000).
/// </summary>
public partial class HelicopterAI
{
    private const int BulletDamage = 10;
    private const float BulletSpeed = 2000f;
    private const int RocketDamage = 50;
    private const float RocketSpeed = 1000f;

    public void FireBullet()
    {
        ProjectileFactory.FireBullet(transform.position, GetAim(), UserId, BulletDamage, BulletSpeed);
    }

    public void FireRocket()
    {
        ProjectileFactory.FireRocket(transform.position, GetAim(), UserId, RocketDamage, RocketSpeed);
    }

    public void FireAutoAimingRocket(Helicopter target)
    {
        ProjectileFactory.FireRocketWithAutoAiming(ProjectileType.RocketWithAutoAiming, transform.position, GetAim(), UserId, RocketDamage, RocketSpeed, target.UserId);
    }

    /// <summary>
    /// Towards the cross-hair point once set, else straight ahead.
    /// </summary>
    private Vector3 GetAim()
    {
        Vector3 aim = Model != null && Model.CrossHairPoint != Vector3.zero ? Model.CrossHairPoint - transform.position : transform.forward;
        return aim.normalized;
    }
}
