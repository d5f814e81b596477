using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A cache over PlayerPrefs: every value read or written is kept in memory, and writes go through
/// to PlayerPrefs at once. Keys deleted with PlayerPrefs.DeleteKey stay cached until ClearCache.
/// </summary>
public static class PlayerPrefsHelper
{
    private static readonly Dictionary<string, object> cache = new Dictionary<string, object>();

    public static void ClearCache()
    {
        cache.Clear();
    }

    public static int GetInt(string key)
    {
        return GetInt(key, 0);
    }

    public static int GetInt(string key, int defaultValue)
    {
        object value;
        if (cache.TryGetValue(key, out value) && value is int)
        {
            return (int)value;
        }

        // A missing key is not cached, so each caller keeps its own default.
        if (!PlayerPrefs.HasKey(key))
        {
            return defaultValue;
        }

        int result = PlayerPrefs.GetInt(key, defaultValue);
        cache[key] = result;
        return result;
    }

    public static float GetFloat(string key, float defaultValue)
    {
        object value;
        if (cache.TryGetValue(key, out value) && value is float)
        {
            return (float)value;
        }

        if (!PlayerPrefs.HasKey(key))
        {
            return defaultValue;
        }

        float result = PlayerPrefs.GetFloat(key, defaultValue);
        cache[key] = result;
        return result;
    }

    /// <summary>
    /// A missing key reads as an empty string.
    /// </summary>
    public static string GetString(string key)
    {
        return GetString(key, string.Empty);
    }

    public static string GetString(string key, string defaultValue)
    {
        object value;
        if (cache.TryGetValue(key, out value) && value is string)
        {
            return (string)value;
        }

        if (!PlayerPrefs.HasKey(key))
        {
            return defaultValue;
        }

        string result = PlayerPrefs.GetString(key, defaultValue);
        cache[key] = result;
        return result;
    }

    public static void SetInt(string key, int value)
    {
        cache[key] = value;
        PlayerPrefs.SetInt(key, value);
    }

    public static void SetFloat(string key, float value)
    {
        cache[key] = value;
        PlayerPrefs.SetFloat(key, value);
    }

    public static void SetString(string key, string value)
    {
        cache[key] = value;
        PlayerPrefs.SetString(key, value);
    }
}
