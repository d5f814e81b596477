// Stand-in for the MiniJSON plug-in: jsonDecode gives the plug-in's shapes (Hashtable for an object,
// ArrayList for an array, double for a number, string, bool or null) and hands the parsing to
// Newtonsoft.Json; text that is no JSON decodes to null.
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class MiniJSON
{
    public static object jsonDecode(string json)
    {
        if (string.IsNullOrEmpty(json))
        {
            return null;
        }

        try
        {
            var settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Double };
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
                var table = new Hashtable();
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
            case JValue value:
                switch (value.Type)
                {
                    case JTokenType.Integer:
                    case JTokenType.Float:
                        return System.Convert.ToDouble(value.Value, System.Globalization.CultureInfo.InvariantCulture);
                    case JTokenType.Boolean:
                        return (bool)value.Value;
                    case JTokenType.Null:
                    case JTokenType.Undefined:
                        return null;
                    default:
                        return value.Value?.ToString();
                }

            default:
                return null;
        }
    }
}
