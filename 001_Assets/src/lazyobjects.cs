using System;
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.Utils;

public class LazyObjects<T> where T : UnityEngine.Object
{
    private readonly Dictionary<string, LazyObject<T>> objects;

    public LazyObjects(params string[] texturePaths)
    {
        // Duplicate paths are skipped, so the first occurrence wins instead of Add throwing.
        objects = new Dictionary<string, LazyObject<T>>(texturePaths.Length);

        foreach (var path in texturePaths)
        {
            if (!objects.ContainsKey(path))
                objects.Add(path, new LazyObject<T>(path));
        }
    }

    public T this[string key]
    {
        get
        {
            return GetValue(key);
        }
    }

    /// <summary>
    /// Resets every entry so the next read reloads it; unloading and collecting run outside the
    /// lock.
    /// </summary>
    public void Clear(bool clearUnusedAssets = true)
    {
        lock (objects)
        {
            foreach (var item in objects)
            {
                item.Value.Destroy();
            }
        }

        if (clearUnusedAssets)
        {
            UnityEngine.Resources.UnloadUnusedAssets();
            GC.Collect();
        }
    }

    /// <summary>
    /// An unknown key is taken as one more path to load, as the menus ask for every texture by its
    /// path; the asset loads under the dictionary lock.
    /// </summary>
    private T GetValue(string key)
    {
        T result = null;

        lock (objects)
        {
            LazyObject<T> lazyBehaviour;
            if (!objects.TryGetValue(key, out lazyBehaviour))
            {
                lazyBehaviour = new LazyObject<T>(key);
                objects.Add(key, lazyBehaviour);
            }
            result = lazyBehaviour.Value;
        }

        return result;
    }
   
}
