using System;
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.World.Projectile;
using UnityEngine;

/// <summary>
/// A flying helicopter (a component of its game object). IsLocal: flown on this device, by the
/// player or by a bot (IsAi); IsMine: the player's own one. UserId is the player's id in the game
/// (the Photon player's ID, 1 offline).
/// </summary>
public partial class Helicopter : MonoBehaviour
{
    /// <summary>
    /// The setups of the players' helicopters, by user id, as they arrive (StoreHelicopterOptions)
    /// before the helicopters are made.
    /// </summary>
    public static readonly Dictionary<int, HelicopterInitialParameters> UsersToInitialize = new Dictionary<int, HelicopterInitialParameters>();

    /// <summary>
    /// The player's own helicopter, while one flies.
    /// </summary>
    public static Helicopter MineHelicopter { get; set; }

    /// <summary>
    /// The own helicopter's ammunition and hit points as kept for a tournament game; a tournament
    /// round restores them when they were kept for that same game.
    /// </summary>
    public static HelicopterGameState MineHelicopterGameState = new HelicopterGameState();

    public HelicopterModel Model { get; set; }

    /// <summary>
    /// The controls locked for it (by a lesson).
    /// </summary>
    public HelicopterControlAxis ControlAxis { get; } = new HelicopterControlAxis();

    public Transform Transform
    {
        get { return transform; }
    }

    /// <summary>
    /// Each hit it takes, with the kind of shot (a lesson watches the player's helicopter).
    /// </summary>
    public event EventHandler<HitEventArgs> HelicopterHit;

    public HelicopterInfo HelicopterInfo { get; set; }

    public int UserId { get; set; }

    /// <summary>
    /// Who flies it, as his helicopter's setup gives it (HelicopterInitialParameters).
    /// </summary>
    public string UserName { get; set; }

    public Rank Rank { get; set; }

    /// <summary>
    /// The model flown; none until the setup has come.
    /// </summary>
    public HelicopterModelType? HelicopterModelType { get; set; }

    public int ProfileUserId { get; set; }

    public string FacebookUserId { get; set; }

    public Team PlayerTeam { get; set; }

    public bool IsLocal { get; set; }

    /// <summary>
    /// Flying backwards: the parking sensor (ParkingManager) watches behind it then.
    /// </summary>
    public bool IsDrivingBack { get; set; }

    public bool IsAi { get; set; }

    public bool IsMine
    {
        get { return IsLocal && !IsAi; }
    }

    /// <summary>
    /// Shot down: the helicopter waits for its respawn.
    /// </summary>
    public bool IsRespawnQueued { get; private set; }

    /// <summary>
    /// The user id of the player whose hit came last.
    /// </summary>
    public int LastHitByUserId { get; private set; }

    /// <summary>
    /// In play: not shot down and waiting for its respawn.
    /// </summary>
    public bool IsActive
    {
        get { return !IsRespawnQueued; }
    }

    public void QueueRespawn()
    {
        IsRespawnQueued = true;
    }

    /// <summary>
    /// A hit that a player's shot made (sent to every player): the damage goes to the hit points.
    /// </summary>
    public void RpcHit(int playerId, int damage, int projectileType)
    {
        LastHitByUserId = playerId;
        bool wasActive = IsActive;
        // A teaching bot (HelicopterAI.IsGod) cannot be destroyed.
        if (HelicopterInfo != null && !(this is HelicopterAI { IsGod: true }))
        {
            HelicopterInfo.SetDamage(damage);
        }
        OnHit(playerId, damage, (ProjectileType)projectileType);
        if (wasActive && !IsActive)
        {
            OnShotDown(playerId);
        }
        EventHandler<HitEventArgs> handler = HelicopterHit;
        if (handler != null)
        {
            handler(this, new HitEventArgs((ProjectileType)projectileType));
        }
    }

    /// <summary>
    /// The round's part of a hit (Helicopter.Options.cs): the rating's hit weight, the own damage dealt
    /// and the own hit in the pilot's statistics.
    /// </summary>
    partial void OnHit(int playerId, int damage, ProjectileType projectileType);

    /// <summary>
    /// The hit that took its last hit points (only its own device sees that): the kill counts once,
    /// for the shooter; a hit from no other helicopter in play counts as a crash.
    /// </summary>
    private void OnShotDown(int playerId)
    {
        var shooter = PlayerFactory.GetHelicopter(playerId);
        if (shooter != null && shooter != this)
        {
            PlayerFactory.AddScore(playerId, UserId, 1);
        }
        else
        {
            PlayerFactory.AddScore(UserId, UserId, 0);
        }
    }

    /// <summary>
    /// Shot down: the wreck goes out of sight until the helicopter respawns.
    /// </summary>
    public void ShowDeathEffect()
    {
        if (Model != null)
        {
            Model.Visible = false;
        }
    }
}
