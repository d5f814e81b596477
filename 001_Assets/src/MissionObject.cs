using System;
using UnityEngine;

/// <summary>
/// A target of a mission (a ship, a vehicle, a turret): its id, its side and its health, the
/// MissionManager it is registered with, the marker it shows on screen. A hit takes health; at none
/// left the object tells its mission (MissionObjectDestroyed), shows its explosion, leaves its
/// manager and is destroyed. The kinds of target override the hit, the start (Init), the marker and
/// the explosion.
/// </summary>
public class MissionObject : UnityBehaviour
{
    protected MissionManager manager;

    private bool isDestroyed;

    public int UserId { get; set; }

    public Team PlayerTeam { get; set; }

    public float Health { get; set; }

    /// <summary>
    /// Whether its health is shown on the HUD ("health/max").
    /// </summary>
    public bool NeedShowHealth { get; set; }

    /// <summary>
    /// How much the mission's bots care to attack it (2 for a ship and its launcher).
    /// </summary>
    public int Priority { get; set; }

    /// <summary>
    /// The texture of its marker on the HUD.
    /// </summary>
    public virtual string IndicatorTexturePath
    {
        get { return "Textures/ggui target"; }
    }

    public event EventHandler MissionObjectDestroyed;

    public virtual void Init(int userId, Team playerTeam, float health, MissionManager missionManager, bool isShar = false)
    {
        UserId = userId;
        PlayerTeam = playerTeam;
        Health = health;
        manager = missionManager;
    }

    /// <summary>
    /// A hit by a player or a mission object (playerId): the damage comes off the health.
    /// </summary>
    public virtual void Hit(int playerId, int damage)
    {
        Health -= damage;
        if (Health <= 0)
            Die();
    }

    /// <summary>
    /// A hit from a side (a strike, a unit's timed end): a side's own objects are not hurt.
    /// </summary>
    public void HitTeam(Team team, int damage)
    {
        if (team == PlayerTeam || Health <= 0)
            return;
        Health -= damage;
        if (Health <= 0)
            Die();
    }

    public virtual void ShowExplosion()
    {
    }

    protected void OnMissionObjectDestroyed(EventArgs e)
    {
        EventHandler handler = MissionObjectDestroyed;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    /// <summary>
    /// A prefab (a Resources path) put in the scene; group is the network group it would be sent
    /// in, which a single-player mission does not use.
    /// </summary>
    protected GameObject InstantiateObject(string prefabPath, Vector3 position, Quaternion rotation, int group)
    {
        return (GameObject)Instantiate(Resources.Load(prefabPath), position, rotation);
    }

    private void Die()
    {
        if (isDestroyed)
            return;
        isDestroyed = true;
        OnMissionObjectDestroyed(EventArgs.Empty);
        ShowExplosion();
        if (GuiManager.Instance != null)
            GuiManager.Instance.DestroyMissionObjectHealth(this);
        if (manager != null)
            manager.RemoveMissionObject(UserId);
        Destroy(gameObject);
    }
}
