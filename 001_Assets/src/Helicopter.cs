using UnityEngine;

/// <summary>
/// A flying helicopter (a component of its game object). IsLocal: flown on this device, by the
/// player or by a bot (IsAi); IsMine: the player's own one.
/// </summary>
public class Helicopter : MonoBehaviour
{
    public HelicopterModel Model { get; set; }

    public bool IsLocal { get; set; }

    public bool IsAi { get; set; }

    public bool IsMine
    {
        get { return IsLocal && !IsAi; }
    }

    /// <summary>
    /// Shot down: the helicopter waits for its respawn.
    /// </summary>
    public bool IsRespawnQueued { get; private set; }

    public void QueueRespawn()
    {
        IsRespawnQueued = true;
    }
}
