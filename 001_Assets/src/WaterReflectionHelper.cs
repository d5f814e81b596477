/*
 * Static holder of the current water reflection level that raises ReflectionLevelChanged on every
 * change call, passing the new level as the sender and null as the event arguments.
 */
using System;

public class WaterReflectionHelper
{
    public static WaterReflectionLevel CurrentLevel { get; private set; }

    public static event EventHandler ReflectionLevelChanged;

    public static void ChangeWaterReflectionLevel(WaterReflectionLevel newLevel)
    {
        CurrentLevel = newLevel;

        if (ReflectionLevelChanged != null)
        {
            ReflectionLevelChanged(newLevel, null);
        }
    }
}
