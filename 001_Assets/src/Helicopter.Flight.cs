using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

/// <summary>
/// Helicopter's flight and fire: it moves at the speeds its HelicopterInfo gives (MaxSpeed ahead and
/// aside, MaxVerticalSpeed up and down, in km/h: the models' own top speeds) and turns at
/// TurnSpeed; it fires its own ammunition at its HelicopterInfo's damage, speed and rate. A control its ControlAxis locks does nothing.
/// The own helicopter's time in the air and shots count to the pilot's statistics.
/// </summary>
public partial class Helicopter
{
    /// <summary>
    /// Degrees a second at full turn.
    /// </summary>
    public const float TurnSpeed = 90f;

    /// <summary>
    /// Metres a second in one km/h.
    /// </summary>
    public const float KilometresPerHour = 1f / 3.6f;

    private float nextBulletTime;
    private float nextRocketTime;
    private float nextAutoAimingRocketTime;

    /// <summary>
    /// Time in the air not yet counted to the pilot's whole FlightSeconds.
    /// </summary>
    private float flightTime;

    /// <summary>
    /// One frame of flight; each control from -1 to 1: ahead (back below 0), aside (right above 0),
    /// up (down below 0) and the turn (right above 0).
    /// </summary>
    public void Fly(float forward, float strafe, float vertical, float turn)
    {
        if (HelicopterInfo == null || !IsActive)
        {
            return;
        }
        if (IsMine)
        {
            flightTime += Time.deltaTime;
            Profile.Pilot.FlightSeconds += (int)flightTime;
            flightTime %= 1f;
        }
        if (ControlAxis.IsLocked(HelicopterControlAxis.AxisLock.HorizontalAxis))
        {
            strafe = 0f;
        }
        IsDrivingBack = forward < 0f;
        transform.Rotate(Vector3.up, Mathf.Clamp(turn, -1f, 1f) * TurnSpeed * Time.deltaTime);
        var move = transform.forward * Mathf.Clamp(forward, -1f, 1f) + transform.right * Mathf.Clamp(strafe, -1f, 1f);
        transform.position += (move * HelicopterInfo.MaxSpeed
                               + Vector3.up * Mathf.Clamp(vertical, -1f, 1f) * HelicopterInfo.MaxVerticalSpeed) * KilometresPerHour * Time.deltaTime;
    }

    /// <summary>
    /// A chain-gun round ahead, when one is left and the gun is ready.
    /// </summary>
    public void FireBulletShot()
    {
        if (HelicopterInfo.Bullets > 0 && CanFire(HelicopterControlAxis.AxisLock.FireBulletAxis, ref nextBulletTime, HelicopterInfo.MaxBulletsFrequency))
        {
            HelicopterInfo.Bullets--;
            if (IsMine)
            {
                Profile.Pilot.BulletShotCount++;
            }
            ProjectileFactory.FireBullet(transform.position, transform.forward, UserId, HelicopterInfo.BulletDamage, HelicopterInfo.BulletSpeed);
        }
    }

    public void FireRocketShot()
    {
        if (HelicopterInfo.Rockets > 0 && CanFire(HelicopterControlAxis.AxisLock.FireRocketAxis, ref nextRocketTime, HelicopterInfo.MaxRocketsFrequency))
        {
            HelicopterInfo.Rockets--;
            if (IsMine)
            {
                Profile.Pilot.RocketShotCount++;
            }
            ProjectileFactory.FireRocket(transform.position, transform.forward, UserId, HelicopterInfo.RocketDamage, HelicopterInfo.RocketSpeed);
        }
    }

    /// <summary>
    /// A guided missile at the nearest opponent; none without one.
    /// </summary>
    public void FireAutoAimingRocketShot()
    {
        Helicopter target = FindNearestOpponent();
        if (target != null && HelicopterInfo.AutoAimingRockets > 0
            && CanFire(HelicopterControlAxis.AxisLock.FireRocketAxis, ref nextAutoAimingRocketTime, HelicopterInfo.MaxAutoAimingRocketsFrequency))
        {
            HelicopterInfo.AutoAimingRockets--;
            if (IsMine)
            {
                Profile.Pilot.AutoRocketShotCount++;
            }
            ProjectileFactory.FireRocketWithAutoAiming(ProjectileType.RocketWithAutoAiming, transform.position, transform.forward, UserId,
                                                       HelicopterInfo.AutoAimingRocketDamage, HelicopterInfo.AutoAimingRocketSpeed, target.UserId);
        }
    }

    /// <summary>
    /// The nearest helicopter in play and in sight (the bots among them) that is not of its own team
    /// (every other one while teams are undefined).
    /// </summary>
    public Helicopter FindNearestOpponent()
    {
        Helicopter nearest = null;
        foreach (var helicopter in PlayerFactory.HelicoptersInScene.ToArray())
        {
            if (helicopter == null || helicopter.UserId == UserId || !helicopter.IsActive
                || helicopter.Model == null || !helicopter.Model.Visible
                || (PlayerTeam != Team.Undefined && helicopter.PlayerTeam == PlayerTeam))
            {
                continue;
            }
            if (nearest == null || (helicopter.transform.position - transform.position).sqrMagnitude < (nearest.transform.position - transform.position).sqrMagnitude)
            {
                nearest = helicopter;
            }
        }
        return nearest;
    }

    private bool CanFire(HelicopterControlAxis.AxisLock axis, ref float nextTime, float interval)
    {
        if (!IsActive || ControlAxis.IsLocked(axis) || Time.time < nextTime)
        {
            return false;
        }
        nextTime = Time.time + interval;
        return true;
    }
}
