// Stand-in for the Prime31 StoreKit plug-in's binding: only the analytics event the game logs.
// The event name goes to the engine log, so it can be seen.
using UnityEngine;

public static partial class StoreKitBinding
{
    public static void LogEvent(string eventName)
    {
        Debug.Log("StoreKit event: " + eventName);
    }
}
