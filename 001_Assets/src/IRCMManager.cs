using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Infrared countermeasures (flares): a helicopter's flares, released on every device
/// (RpcInstantiateIrcm), fly on with the helicopter's speed and sink, and burn out after a while.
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
                           Position = position,
                           Velocity = heliForward * heliSpeed - vectorUp
                       });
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
        public Vector3 Position;
        public Vector3 Velocity;
        public float Age;
    }
}
