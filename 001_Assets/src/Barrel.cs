using System;
using UnityEngine;

/// <summary>
/// An explosive barrel on the map (BarrelManager places them): a shot or a blast sets it off once;
/// it tells its manager (Exploded, with the player who set it off), which shows the explosion
/// (explosionPrefab), and is gone. Id is the one the players share it by.
/// </summary>
public class Barrel : MonoBehaviour
{
    public GameObject explosionPrefab;

    private bool exploded;

    public int Id { get; set; }

    public event Action<Barrel, int> Exploded;

    public void Explode(int playerId)
    {
        if (exploded)
            return;
        exploded = true;
        Action<Barrel, int> handler = Exploded;
        if (handler != null)
        {
            handler(this, playerId);
        }
        Destroy(gameObject);
    }
}
