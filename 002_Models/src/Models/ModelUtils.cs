using System.Collections.Generic;

namespace Models
{
    public static class ModelUtils
    {
        public static bool HasError<T>(this List<T> collection) where T : JsonBase
        {
            return collection != null && collection.Count > 0 && collection[0].HasError;
        }

        public static string GetError<T>(this List<T> collection) where T : JsonBase
        {
            return HasError(collection) ? collection[0].Error : string.Empty;
        }
    }
}
