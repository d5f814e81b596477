using System;
using System.Runtime.InteropServices;
using UnityEngine;

public static class Parser
{
    /// <summary>
    /// These separators are Unicode space characters; any text field containing one splits wrongly.
    /// </summary>
    public const char CommandDelimiter = '\u2000';
    public const char EndMessageDelimiter = '\u2001';
    public const char EnumerationDelimiter = '\u2002';
    public const char ValueDelimiter = '\u2003';

    /// <summary>
    ///     Converts an object to specified type or default value.
    /// </summary>
    /// <typeparam name="T">Type of the value.</typeparam>
    /// <param name="obj">Value to convert.</param>
    /// <param name="defaultValue">Default value.</param>
    /// <returns>Converted value or the default value.</returns>
    public static T To<T>(this object obj, [Optional] T defaultValue)
    {
        if (obj == null)
        {
            return defaultValue;
        }

        // A value already of type T is returned as is, with no conversion.
        if (obj is T)
        {
            return (T)obj;
        }

        Type type = typeof(T);
        if (type == typeof(string))
        {
            return (T)(object)obj.ToString();
        }

        Type nullableType = Nullable.GetUnderlyingType(type);
        // Nullable targets convert to their underlying type.
        return nullableType != null ? To(obj, defaultValue, nullableType) : To(obj, defaultValue, type);
    }

    private static T To<T>(object obj, T defaultValue, Type type)
    {
        // Enum
        if (type.IsEnum)
        {
            // MiniJSON numbers arrive as double, which Enum.IsDefined does not accept for an
            // int-based enum, so it is turned into an int first.
            if (obj is double)
            {
                obj = To(obj, 0);
            }

            // Check if Enum is defined
            if (Enum.IsDefined(type, obj))
            {
                return (T)Enum.Parse(type, obj.ToString());
            }

            return defaultValue;
        }

        // Other types
        try
        {
            // Any failed conversion returns the default instead of throwing.
            return (T)Convert.ChangeType(obj, type);
        }
        catch (Exception)
        {
            return defaultValue;
        }
    }
}
