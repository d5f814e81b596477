/*
 * Abstract base for a mission: subclasses supply names, art, level, rewards, mission states and
 * per-frame updates, while the base holds the win and lose events. Each event keeps only its
 * latest subscriber, because adding a handler first removes all existing ones. OnMissionWin and
 * OnMissionLose raise the event with the mission as sender.
 */
using System;

using Irrelevant.Assets.Scripts.Menu;

using UnityEngine;

#region using

#endregion

public abstract class MissionDescriptionBase
{
    #region Fields

    public ComplexityDegree ComplexityDegree = ComplexityDegree.Normal;

    /// <summary>
    /// Starts as an empty lambda, so raising the event before anyone subscribes does nothing. The
    /// first add removes this placeholder too.
    /// </summary>
    private EventHandler missionLose = (o, s) => { };

    private EventHandler missionWin = (o, s) => { };

    #endregion

    #region Public Events

    public event EventHandler MissionLose
    {
        add
        {
            // Subscribing A and then B leaves only B, because every handler in the invocation
            // list, the placeholder included, is removed before the new one is added.
            Delegate[] delegates = this.missionLose == null ? new Delegate[0] : this.missionLose.GetInvocationList();

            for (int i = 0; i < delegates.Length; i++)
            {
                this.missionLose -= (EventHandler)delegates[i];
            }

            // If the removal loop emptied the field to null, += with a null value would leave it
            // null. Later adds then treat the null field as having no handlers.
            this.missionLose += value;
        }

        remove
        {
            this.missionLose -= value;
        }
    }

    public event EventHandler MissionWin
    {
        add
        {
            // Same replace-on-add rule as MissionLose.
            Delegate[] delegates = this.missionWin == null ? new Delegate[0] : this.missionWin.GetInvocationList();

            for (int i = 0; i < delegates.Length; i++)
            {
                this.missionWin -= (EventHandler)delegates[i];
            }

            this.missionWin += value;
        }

        remove
        {
            this.missionWin -= value;
        }
    }

    #endregion

    #region Virtual or abstract properties

    public virtual string Bonus1Label
    {
        get
        {
            return null;
        }
    }

    public int Bonus1Value { get; protected set; }

    public virtual string Bonus2Label
    {
        get
        {
            return null;
        }
    }

    public int Bonus2Value { get; protected set; }

    public abstract string Description { get; }

    public abstract string FullName { get; }

    public abstract Texture Icon { get; }

    public abstract string Key { get; }

    public abstract Level Level { get; }

    public virtual bool OneTimeExperience
    {
        get
        {
            return true;
        }
    }

    public abstract Texture Picture { get; }

    public abstract string ShortName { get; }

    public virtual bool UseCastomRespawnPoint
    {
        get
        {
            return false;
        }
    }

    #endregion

    #region Public Methods

    public abstract float GetMissionEarning();

    public abstract float GetMissionExperience();

    public virtual Vector3 GetRespawnPoint()
    {
        return Vector3.zero;
    }

    public abstract MissionStateBase[] GetMissionStates(MissionManager manager);

    public abstract void OnUpdate();

    public void OnMissionLose(EventArgs e)
    {
        // The handler is copied to a local before the null check. Once the sole subscriber
        // unsubscribes, the field is null and raising the event does nothing.
        EventHandler handler = this.missionLose;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    public void OnMissionWin(EventArgs e)
    {
        EventHandler handler = this.missionWin;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    #endregion
}
