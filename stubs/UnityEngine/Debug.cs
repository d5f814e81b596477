// Stand-in for the engine's Debug: each line goes to the frame loop's log (Engine.TakeLog).
using System;

namespace UnityEngine
{
    public static partial class Debug
    {
        public static void Log(object message)
        {
            Engine.Log("Log: " + message);
        }

        public static void LogWarning(object message)
        {
            Engine.Log("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Engine.Log("Error: " + message);
        }

        public static void LogException(Exception exception)
        {
            Engine.Log("Exception: " + exception);
        }
    }
}
