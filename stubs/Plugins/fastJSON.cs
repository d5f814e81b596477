// Stand-in for the fastJSON library: JSON.Instance.Parse gives its shapes (Dictionary<string, object>
// for an object, ArrayList for an array, the text of every scalar as a string, null for null) and
// hands the parsing to Newtonsoft.Json; text that is no JSON parses to null.
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace fastJSON
{
    public sealed class JSON
    {
        public static readonly JSON Instance = new JSON();

        private JSON()
        {
        }

        public object Parse(string json)
        {
            try
            {
                var settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Decimal };
                return Convert(JsonConvert.DeserializeObject<JToken>(json, settings));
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
                    var table = new Dictionary<string, object>();
                    foreach (JProperty property in obj.Properties())
                    {
                        table[property.Name] = Convert(property.Value);
                    }

                    return table;
                case JArray array:
                    var list = new ArrayList();
                    foreach (JToken item in array)
                    {
                        list.Add(Convert(item));
                    }

                    return list;
                case JValue value when value.Value != null:
                    return System.Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture);
                default:
                    return null;
            }
        }
    }
}
