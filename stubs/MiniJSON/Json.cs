// Stand-in for MiniJSON: JSON text to Dictionary<string,object> / List<object> / long / double / string / bool, and back.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace MiniJSON
{
    public static class Json
    {
        public static object Deserialize(string json)
        {
            if (json == null) return null;
            try
            {
                using (var doc = JsonDocument.Parse(json)) return Convert(doc.RootElement);
            }
            catch (JsonException) { return null; }
        }

        static object Convert(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var d = new Dictionary<string, object>();
                    foreach (var p in e.EnumerateObject()) d[p.Name] = Convert(p.Value);
                    return d;
                case JsonValueKind.Array:
                    var l = new List<object>();
                    foreach (var i in e.EnumerateArray()) l.Add(Convert(i));
                    return l;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Number:
                    long n;
                    if (e.TryGetInt64(out n)) return n;
                    return e.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }

        public static string Serialize(object obj)
        {
            return JsonSerializer.Serialize(Plain(obj));
        }

        static object Plain(object o)
        {
            if (o is IDictionary dict)
            {
                var d = new Dictionary<string, object>();
                foreach (DictionaryEntry kv in dict) d[kv.Key.ToString()] = Plain(kv.Value);
                return d;
            }
            if (o is IList list && !(o is string))
            {
                var l = new List<object>();
                foreach (var i in list) l.Add(Plain(i));
                return l;
            }
            if (o is char c) return c.ToString();
            // Enums become their number here, as a long; MiniJSON itself writes an enum's name as
            // a quoted string.
            if (o is System.Enum) return System.Convert.ToInt64(o, CultureInfo.InvariantCulture);
            return o;
        }
    }
}
