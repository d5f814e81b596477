using System;
using Irrelevant.Assets.Scripts.World.Projectile;

/// <summary>
/// A hit a helicopter took (Helicopter.HelicopterHit): what kind of shot made it.
/// </summary>
public class HitEventArgs : EventArgs
{
    public HitEventArgs(ProjectileType projectileType)
    {
        ProjectileType = projectileType;
    }

    public ProjectileType ProjectileType { get; private set; }
}
