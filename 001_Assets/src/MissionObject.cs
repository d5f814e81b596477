using UnityEngine;

/// <summary>
/// A target of a mission (a ship, a vehicle, a turret): its id, its side and its health. A hit
/// from the other side takes health; at none left the object is destroyed.
/// </summary>
public class MissionObject : UnityBehaviour
{
    public int UserId { get; set; }

    public Team PlayerTeam { get; set; }

    public float Health { get; set; }

    public void HitTeam(Team team, int damage)
    {
        if (team == PlayerTeam || Health <= 0)
            return;
        Health -= damage;
        if (Health <= 0)
            Destroy(gameObject);
    }
}
