// Part of the engine stand-in: finds a behaviour's message methods (Awake, Update, OnGUI, ...) by
// reflection on its concrete type, private ones and those of base classes included, as the engine does.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Messages
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private static readonly ConcurrentDictionary<(Type, string), MethodInfo> Cache = new ConcurrentDictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Find(Type type, string name)
        {
            return Cache.GetOrAdd((type, name), key =>
            {
                for (Type t = key.Item1; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    MethodInfo m = t.GetMethods(Flags).Where(x => x.Name == key.Item2 && x.GetParameters().Length <= 1)
                        .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                    if (m != null)
                    {
                        return m;
                    }
                }

                return null;
            });
        }

        internal static bool Has(Component target, string name)
        {
            return Find(target.GetType(), name) != null;
        }

        /// <summary>Calls the message if the behaviour has it; an exception is logged, as the engine does.</summary>
        internal static object Send(Component target, string name, object value = null)
        {
            MethodInfo method = Find(target.GetType(), name);
            if (method == null || target.IsDestroyed)
            {
                return null;
            }

            try
            {
                object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                object result = method.Invoke(target, args);
                if (result is System.Collections.IEnumerator routine && target is MonoBehaviour mb && name != "Awake")
                {
                    if (name == "Start" || name == "OnApplicationPause")
                    {
                        mb.StartCoroutine(routine);
                    }
                }

                return result;
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }
    }
}
