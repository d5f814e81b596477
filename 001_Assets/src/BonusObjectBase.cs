using System;
using Assets.Scripts.Utils;
using UnityEngine;

/// <summary>
/// Represent bonus objects that can appear and be picked up on the maps
/// </summary>
public abstract class BonusObjectBase : UnityBehaviour
{
    protected float AnimationTime;
    protected Transform BonusObjectBody;

    /// <summary>
    /// Event for pick up the bonus object
    /// </summary>
    public event Action<BonusObjectBase> PickedUp = o => { };

    /// <summary>
    /// Event for respawning the object
    /// </summary>
    public event Action<BonusObjectBase> Respawn = o => { };

    public int Id { get; set; }

    /// <summary>
    /// Time (in seconds) until the object gets respawned
    /// </summary>
    public float TimeToRespawn { get; set; }

    /// <summary>
    /// Update state for the object (as respawn timer)
    /// </summary>
    /// <param name="time">Amount of time passed since last tick</param>
    public void Tick(float time)
    {
        TimeToRespawn -= time;
        // Fires on every tick while the time is at or below zero. The manager's handler takes the
        // object off the respawn list, so it fires once there.
        if (TimeToRespawn <= 0)
        {
            Respawn(this);
        }
    }

    /// <summary>
    /// Method that will be called on the collision with the active helicopter 
    /// (only this helicopter can pick up the bonus object)
    /// </summary>
    /// <param name="helicopter">Active helicopter object</param>
    protected virtual void OnHelicopterEnter(Helicopter helicopter)
    {
        PickedUp(this);
        gameObject.SetActive(false);
        TimeToRespawn = BonusObjectManager.RespawnInterval;
    }

    protected override void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.name.Equals("body", StringComparison.OrdinalIgnoreCase))
        {
            // The collider named "body" sits three levels below the Helicopter component.
            var helicopter = c.transform.parent.parent.parent.GetComponent<Helicopter>();
            if (helicopter != null)
            {
                OnHelicopterEnter(helicopter);
            }
            else if (MissionDescriptionVideo.IsVideoPlay)
            {
                // While the mission video plays, pickup works without a helicopter and passes
                // null.
                OnHelicopterEnter(null);
            }
        }
    }

    protected override void Start()
    {
        TimeToRespawn = BonusObjectManager.RespawnInterval;
        BonusObjectBody = Transform.FindChild("active");
    }

    protected override void Update()
    {
        AnimationTime += Time.deltaTime * 3;

        // Removes 50 whole periods (about 314.16) to keep float precision. The sine value does not
        // change.
        if (AnimationTime > 2 * Mathf.PI * 50)
        {
            AnimationTime -= 2 * Mathf.PI * 50;
        }

        BonusObjectBody.Rotate(Vector3.up, 60 * Time.deltaTime);
        // Bobs 0.05 up and down, one cycle every 2π/3 ≈ 2.09 s, while spinning 60° per second.
        BonusObjectBody.localPosition = new Vector3(0, 0.05f * Mathf.Sin(AnimationTime), 0);
    }
}
