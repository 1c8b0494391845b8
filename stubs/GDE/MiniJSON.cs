// Stand-in for the Game Data Editor runtime, written from this project's calls.
namespace GameDataEditor.MiniJSON
{
    using System.Collections.Generic;
    using System.Text.Json;

    /// <summary>Reads JSON text into plain objects (dictionaries, lists, strings, long/double, bool).</summary>
    public static class Json
    {
        /// <summary>
        /// A null string throws here, as JsonDocument.Parse does, where MiniJSON's Deserialize
        /// returns null.
        /// </summary>
        public static object Deserialize(string json)
        {
            using (var document = JsonDocument.Parse(json))
                return ToObject(document.RootElement);
        }

        static object ToObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var dict = new Dictionary<string, object>();
                    foreach (var property in element.EnumerateObject()) dict[property.Name] = ToObject(property.Value);
                    return dict;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (var item in element.EnumerateArray()) list.Add(ToObject(item));
                    return list;
                case JsonValueKind.String: return element.GetString();
                case JsonValueKind.Number:
                    long integer;
                    return element.TryGetInt64(out integer) ? (object)integer : element.GetDouble();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                default: return null;
            }
        }
    }
}
