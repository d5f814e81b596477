using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Infrared countermeasures (flares): a helicopter's flares, released on every device
/// (RpcInstantiateIrcm), fly on with the helicopter's speed and sink, and burn out after a while.
/// While one burns, a guided missile at that helicopter goes for it (ProjectileFactory).
/// </summary>
public class IRCMManager : MonoBehaviour
{
    private const float BurnTime = 3f;

    private readonly List<Flare> flares = new List<Flare>();

    public static IRCMManager Instance { get; private set; }

    public void RpcInstantiateIrcm(int helicopterId, Vector3 position, Vector3 vectorUp, Vector3 heliForward, float heliSpeed)
    {
        flares.Add(new Flare
                       {
                           HelicopterId = helicopterId,
                           Position = position,
                           Velocity = heliForward * heliSpeed - vectorUp
                       });
    }

    /// <summary>
    /// Where the helicopter's latest burning flare is, or null while none of its flares burns.
    /// </summary>
    public Vector3? FindFlare(int helicopterId)
    {
        var flare = flares.FindLast(f => f.HelicopterId == helicopterId);
        return flare != null ? flare.Position : (Vector3?)null;
    }

    private void Awake()
    {
        Instance = this;
    }

    private void Update()
    {
        foreach (var flare in flares.ToArray())
        {
            flare.Position += flare.Velocity * Time.deltaTime;
            flare.Age += Time.deltaTime;
            if (flare.Age >= BurnTime)
            {
                flares.Remove(flare);
            }
        }
    }

    private class Flare
    {
        public int HelicopterId;
        public Vector3 Position;
        public Vector3 Velocity;
        public float Age;
    }
}
