using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Callbacks run after a delay in seconds of game time, in the order they fall due; the menu
/// driver (GuiMenuManager) runs Update every frame.
/// </summary>
public static class DelayHelper
{
    private sealed class DelayedCall
    {
        public float Time;
        public Delegates.DelegateWithManyParameters Callback;
        public object[] Parameters;
    }

    private static readonly List<DelayedCall> calls = new List<DelayedCall>();

    public static void Add(float delay, Delegates.DelegateWithManyParameters callback, object[] parameters)
    {
        calls.Add(new DelayedCall { Time = Time.time + delay, Callback = callback, Parameters = parameters });
    }

    public static void Update()
    {
        List<DelayedCall> due = calls.Where(call => call.Time <= Time.time).OrderBy(call => call.Time).ToList();
        foreach (DelayedCall call in due)
        {
            calls.Remove(call);
            call.Callback(call.Parameters);
        }
    }
}
