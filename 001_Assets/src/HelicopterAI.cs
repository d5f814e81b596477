using UnityEngine;

/// <summary>
/// A helicopter flown by the game (a mission's enemy or a lesson's bot). HitByGod is damage the
/// mission deals itself; at no health left the helicopter is destroyed.
/// </summary>
public class HelicopterAI : UnityBehaviour
{
    public float Health { get; set; }

    public void HitByGod(int damage)
    {
        Health -= damage;
        if (Health <= 0)
            Destroy(gameObject);
    }
}
