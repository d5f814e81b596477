using System;

/// <summary>
/// One stage of a single-player mission, as MissionDescriptionBase.GetMissionStates hands them to
/// the MissionManager: Init starts it, OnUpdate runs it each frame, and it reports its end through
/// MissionStateEnded (done) or MissionStateFailed.
/// </summary>
public abstract partial class MissionStateBase
{
    protected MissionManager Manager { get; private set; }

    public event EventHandler MissionStateEnded;

    public event EventHandler MissionStateFailed;

    public virtual void Init(MissionManager manager)
    {
        Manager = manager;
    }

    public abstract void OnUpdate();

    protected void OnMissionStateEnded(EventArgs e)
    {
        EventHandler handler = MissionStateEnded;
        if (handler != null)
        {
            handler(this, e);
        }
    }

    protected void OnMissionStateFailed(EventArgs e)
    {
        EventHandler handler = MissionStateFailed;
        if (handler != null)
        {
            handler(this, e);
        }
    }
}
