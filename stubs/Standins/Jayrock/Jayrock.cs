// Stand-in for Jayrock.Json (JSON objects/arrays) and Jayrock.Json.Conversion (JsonConvert.Import);
// the parsing is handed on to Newtonsoft.Json.
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Jayrock.Json
{
    // Indexer gives null for a missing member, as a Hashtable does.
    public class JsonObject : Hashtable { }

    public class JsonArray : ArrayList
    {
        public int Length { get { return Count; } }
    }
}

namespace Jayrock.Json.Conversion
{
    public static class JsonConvert
    {
        public static object Import(string text)
        {
            JsonReader reader = new JsonTextReader(new System.IO.StringReader(text)) { DateParseHandling = DateParseHandling.None };
            return Convert(JToken.ReadFrom(reader));
        }

        static object Convert(JToken token)
        {
            JObject o = token as JObject;
            if (o != null)
            {
                JsonObject result = new JsonObject();
                foreach (JProperty p in o.Properties()) result[p.Name] = Convert(p.Value);
                return result;
            }
            JArray a = token as JArray;
            if (a != null)
            {
                JsonArray result = new JsonArray();
                foreach (JToken t in a) result.Add(Convert(t));
                return result;
            }
            JValue v = (JValue)token;
            // Numbers come out as long or double here, where Jayrock's import gives JsonNumber
            // objects.
            return v.Type == JTokenType.Null ? null : v.Value;
        }
    }
}
