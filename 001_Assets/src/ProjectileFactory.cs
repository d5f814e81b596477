using System.Collections.Generic;
using Assets.Scripts.Utils.Network;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

/// <summary>
/// The shots in flight: a shot is fired once (FireBullet, FireRocket, FireRocketWithAutoAiming)
/// and made on every device (RpcSpawn); it flies straight on (an auto-aiming rocket turns to its
/// target) until it reaches a helicopter or its flight time is over. Only the device of the shooter
/// tells the others of a hit (PhotonRpcFunctions.HitHelicopter), so each hit counts once.
/// </summary>
public class ProjectileFactory : MonoBehaviour
{
    /// <summary>
    /// A shot that passes this close to a helicopter hits it.
    /// </summary>
    private const float HitRadius = 5f;

    private const float FlightTime = 5f;

    private static int lastUniqueId;

    private readonly List<Projectile> projectiles = new List<Projectile>();

    public static ProjectileFactory Instance { get; private set; }

    public static void FireBullet(Vector3 position, Vector3 forward, int playerId, int damage, float speed)
    {
        PhotonRpcFunctions.SpawnProjectile((int)ProjectileType.Bullet, position, forward, playerId, damage, speed, 0, ++lastUniqueId);
    }

    public static void FireRocket(Vector3 position, Vector3 forward, int playerId, int damage, float speed)
    {
        PhotonRpcFunctions.SpawnProjectile((int)ProjectileType.Rocket, position, forward, playerId, damage, speed, 0, ++lastUniqueId);
    }

    public static void FireRocketWithAutoAiming(ProjectileType projectileType, Vector3 position, Vector3 forward, int playerId, int damage, float speed, int fireTargetUserId)
    {
        PhotonRpcFunctions.SpawnProjectile((int)projectileType, position, forward, playerId, damage, speed, fireTargetUserId, ++lastUniqueId);
    }

    public static void RemoveProjectiles()
    {
        if (Instance != null)
        {
            Instance.projectiles.Clear();
        }
    }

    public void RpcSpawn(int projectileType, Vector3 position, Vector3 forward, int playerId, int damage, float speed, int fireTargetUserId, int uniqueId)
    {
        projectiles.Add(new Projectile
                            {
                                Type = (ProjectileType)projectileType,
                                Position = position,
                                Forward = forward.normalized,
                                PlayerId = playerId,
                                Damage = damage,
                                Speed = speed,
                                FireTargetUserId = fireTargetUserId,
                                UniqueId = uniqueId
                            });
    }

    public void RpcShowAutoAimingRockerExplosion(int projectileId, Vector3 position)
    {
        projectiles.RemoveAll(p => p.UniqueId == projectileId);
    }

    public void RpcShowHelicopterExplosion(int helicopterId, Vector3 collisionPoint)
    {
        ShowDeathEffect(helicopterId);
    }

    public void RpcShowHelicopterWaterExplosion(int helicopterId, Vector3 collisionPoint)
    {
        ShowDeathEffect(helicopterId);
    }

    private static void ShowDeathEffect(int helicopterId)
    {
        var helicopter = PlayerFactory.GetHelicopter(helicopterId);
        if (helicopter != null)
        {
            helicopter.ShowDeathEffect();
        }
    }

    private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {
        foreach (var projectile in projectiles.ToArray())
        {
            if (projectile.Type == ProjectileType.RocketWithAutoAiming)
            {
                // A flare that its target has burning draws it off: it goes for the flare and bursts
                // where this frame's way takes it within HitRadius of it (the shooter's device tells
                // the others).
                Vector3? flare = IRCMManager.Instance.FindFlare(projectile.FireTargetUserId);
                if (flare != null && (flare.Value - projectile.Position).magnitude <= projectile.Speed * Time.deltaTime + HitRadius)
                {
                    projectiles.Remove(projectile);
                    var firedBy = PlayerFactory.GetHelicopter(projectile.PlayerId);
                    if (firedBy != null && firedBy.IsLocal)
                    {
                        PhotonRpcFunctions.ShowAutoAimingRockerExplosion(projectile.UniqueId, flare.Value);
                    }
                    continue;
                }
                var target = PlayerFactory.GetHelicopter(projectile.FireTargetUserId);
                if (flare != null || target != null)
                {
                    projectile.Forward = ((flare ?? target.transform.position) - projectile.Position).normalized;
                }
            }
            var start = projectile.Position;
            projectile.Position += projectile.Forward * projectile.Speed * Time.deltaTime;
            projectile.Age += Time.deltaTime;

            var hit = FindHitHelicopter(projectile, start);
            if (hit != null)
            {
                projectiles.Remove(projectile);
                var shooter = PlayerFactory.GetHelicopter(projectile.PlayerId);
                if (shooter != null && shooter.IsLocal)
                {
                    PhotonRpcFunctions.HitHelicopter(hit.UserId, projectile.PlayerId, projectile.Damage, projectile.Type);
                }
            }
            else if (projectile.Age >= FlightTime)
            {
                projectiles.Remove(projectile);
            }
        }
    }

    /// <summary>
    /// The first helicopter, not the shooter's, that the shot passed within HitRadius of on this
    /// frame's way from start to its position.
    /// </summary>
    private static Helicopter FindHitHelicopter(Projectile projectile, Vector3 start)
    {
        foreach (var helicopter in PlayerFactory.HelicoptersInScene.ToArray())
        {
            if (helicopter == null || helicopter.UserId == projectile.PlayerId)
            {
                continue;
            }
            var way = projectile.Position - start;
            var toHelicopter = helicopter.transform.position - start;
            var along = way.sqrMagnitude > 0f ? Mathf.Clamp(Vector3.Dot(toHelicopter, way) / way.sqrMagnitude, 0f, 1f) : 0f;
            if ((start + way * along - helicopter.transform.position).magnitude <= HitRadius)
            {
                return helicopter;
            }
        }
        return null;
    }

    private class Projectile
    {
        public ProjectileType Type;
        public Vector3 Position;
        public Vector3 Forward;
        public int PlayerId;
        public int Damage;
        public float Speed;
        public int FireTargetUserId;
        public int UniqueId;
        public float Age;
    }
}
