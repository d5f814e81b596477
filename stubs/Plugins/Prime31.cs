// Stand-in for the Prime31 plug-ins' JSON string extension (dictionaryFromJson) that FacebookBinding
// calls: an object decodes to Dictionary<string, object>, an array to List<object>, with the parsing
// handed to Newtonsoft.Json; text that is no JSON object decodes to null.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Prime31
{
    public static class JsonStringExtensions
    {
        public static Dictionary<string, object> dictionaryFromJson(this string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }

            try
            {
                return Convert(JsonConvert.DeserializeObject<JToken>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None })) as Dictionary<string, object>;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object Convert(JToken token)
        {
            switch (token)
            {
                case JObject obj:
                    return obj.Properties().ToDictionary(p => p.Name, p => Convert(p.Value));
                case JArray array:
                    return array.Select(Convert).ToList();
                case JValue value:
                    return value.Value;
                default:
                    return null;
            }
        }
    }
}
