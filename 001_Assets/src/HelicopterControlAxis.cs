using System.Collections.Generic;

/// <summary>
/// Which of a helicopter's controls are locked (Helicopter.ControlAxis): a lesson locks the
/// controls it does not teach yet, and a teaching bot's fire is locked so that it shoots only when
/// the lesson fires it.
/// </summary>
public class HelicopterControlAxis
{
    public enum AxisLock
    {
        HorizontalAxis,
        FireBulletAxis,
        FireRocketAxis
    }

    private readonly HashSet<AxisLock> lockedAxes = new HashSet<AxisLock>();

    public void LockAxis(AxisLock axis)
    {
        lockedAxes.Add(axis);
    }

    public void UnLockAxis(AxisLock axis)
    {
        lockedAxes.Remove(axis);
    }

    /// <summary>
    /// Locks every control (true) or frees every one (false).
    /// </summary>
    public void LockAllAxes(bool locked)
    {
        foreach (AxisLock axis in System.Enum.GetValues(typeof(AxisLock)))
        {
            if (locked)
            {
                LockAxis(axis);
            }
            else
            {
                UnLockAxis(axis);
            }
        }
    }

    public bool IsLocked(AxisLock axis)
    {
        return lockedAxes.Contains(axis);
    }

    public void UnLockAllAxes()
    {
        LockAllAxes(false);
    }
}
