// The JSON helpers of the models and the request clients, UnityUtils.JsonUtils; JsonUtils named bare
// (some files have no usings and reach it from the global namespace) is this class too.
global using JsonUtils = UnityUtils.JsonUtils;

using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace UnityUtils
{
    public static class JsonUtils
    {
        public static bool HasError<T>(this List<T> collection) where T : JsonBase
        {
            return collection != null && collection.Count > 0 && collection[0].HasError;
        }

        public static string GetError<T>(this List<T> collection) where T : JsonBase
        {
            return HasError(collection) ? collection[0].Error : string.Empty;
        }

        public static T DeserializeJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// A reply that does not read as a T gives a T whose Error tells why.
        /// </summary>
        public static T DeserializeJsonBase<T>(string json) where T : JsonBase, new()
        {
            try
            {
                var result = JsonConvert.DeserializeObject<T>(json);
                if (result != null)
                    return result;
            }
            catch (Exception e)
            {
                return new T { Error = e.Message + " " + json };
            }

            return new T { Error = "Empty reply." };
        }

        /// <summary>
        /// A reply that does not read as a list of T gives a list of one T whose Error tells why.
        /// </summary>
        public static List<T> DeserializeJsonList<T>(string json) where T : JsonBase, new()
        {
            try
            {
                var result = JsonConvert.DeserializeObject<List<T>>(json);
                if (result != null)
                    return result;
            }
            catch (Exception e)
            {
                return new List<T> { new T { Error = e.Message + " " + json } };
            }

            return new List<T> { new T { Error = "Empty reply." } };
        }

        public static string SerializeToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
