// Stand-in for the Pixel Crushers Dialogue System, written from this project's calls.
namespace PixelCrushers.DialogueSystem
{
    using System.Collections.Generic;
    using System.Text.Json;

    /// <summary>
    /// The dialogue database: actors, items (quests are items) and locations, each a record with a
    /// Name and text fields, plus the Lua variables with their initial values.
    /// Plain JSON form, read by <see cref="Load"/>:
    /// { "variables": { "Name": value, ... },
    ///   "actors": [ { "Name": "Player", "Field": value, ... } ], "items": [ ... ], "locations": [ ... ] }
    /// A value may be a string, a number or a boolean; it is kept as its text ("true", "3", "abc").
    /// A localized field is "Field lang" (e.g. "EventName ko").
    /// </summary>
    public class DialogueDatabase
    {
        public readonly Dictionary<string, string> variables = new Dictionary<string, string>();
        public readonly List<Actor> actors = new List<Actor>();
        public readonly List<Item> items = new List<Item>();
        public readonly List<Location> locations = new List<Location>();

        /// <summary>The actor with that Name, or null.</summary>
        public Actor GetActor(string actorName)
        {
            return actors.Find(a => a.Name == actorName);
        }

        /// <summary>Reads a database from its JSON text.</summary>
        public static DialogueDatabase Load(string json)
        {
            var database = new DialogueDatabase();
            using (var document = JsonDocument.Parse(json))
            {
                var root = document.RootElement;
                JsonElement section;
                if (root.TryGetProperty("variables", out section))
                    foreach (var property in section.EnumerateObject())
                        database.variables[property.Name] = Text(property.Value);
                if (root.TryGetProperty("actors", out section))
                    foreach (var record in section.EnumerateArray()) database.actors.Add(Fill(new Actor(), record));
                if (root.TryGetProperty("items", out section))
                    foreach (var record in section.EnumerateArray()) database.items.Add(Fill(new Item(), record));
                if (root.TryGetProperty("locations", out section))
                    foreach (var record in section.EnumerateArray()) database.locations.Add(Fill(new Location(), record));
            }
            return database;
        }

        static T Fill<T>(T asset, JsonElement record) where T : Asset
        {
            foreach (var property in record.EnumerateObject())
            {
                if (property.Name == "Name") asset.Name = Text(property.Value);
                else asset.fields[property.Name] = Text(property.Value);
            }
            return asset;
        }

        static string Text(JsonElement value)
        {
            switch (value.ValueKind)
            {
                case JsonValueKind.String: return value.GetString();
                case JsonValueKind.True: return "true";
                case JsonValueKind.False: return "false";
                case JsonValueKind.Null: return null;
                default: return value.GetRawText();
            }
        }
    }

    /// <summary>A database record: its Name and its fields as text.</summary>
    public class Asset
    {
        public string Name { get; set; }
        public readonly Dictionary<string, string> fields = new Dictionary<string, string>();
    }

    public class Actor : Asset { }

    /// <summary>An item record; quests are items.</summary>
    public class Item : Asset { }

    public class Location : Asset { }
}
