// Stand-in for the Pixel Crushers Dialogue System, written from this project's calls.
namespace PixelCrushers.DialogueSystem
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// The Lua state as tables: variables, and one field table per actor, item (quests are items)
    /// and location, seeded from the database. Values are kept as their text; a missing table or
    /// field reads as empty (false); setting a field of a missing record makes the record.
    /// </summary>
    public static class DialogueLua
    {
        static readonly Dictionary<string, string> variables = new Dictionary<string, string>();
        static readonly Dictionary<string, Dictionary<string, string>> actors = new Dictionary<string, Dictionary<string, string>>();
        static readonly Dictionary<string, Dictionary<string, string>> items = new Dictionary<string, Dictionary<string, string>>();
        static readonly Dictionary<string, Dictionary<string, string>> locations = new Dictionary<string, Dictionary<string, string>>();

        internal static void Seed(DialogueDatabase database)
        {
            variables.Clear();
            actors.Clear();
            items.Clear();
            locations.Clear();
            if (database == null) return;
            foreach (var pair in database.variables) variables[pair.Key] = pair.Value;
            foreach (var actor in database.actors) actors[actor.Name] = new Dictionary<string, string>(actor.fields);
            foreach (var item in database.items) items[item.Name] = new Dictionary<string, string>(item.fields);
            foreach (var location in database.locations) locations[location.Name] = new Dictionary<string, string>(location.fields);
        }

        public static Lua.Result GetVariable(string variableName)
        {
            string value;
            variables.TryGetValue(variableName, out value);
            return new Lua.Result(value);
        }

        public static void SetVariable(string variableName, object value)
        {
            variables[variableName] = ToText(value);
        }

        public static Lua.Result GetActorField(string actorName, string fieldName) { return Get(actors, actorName, fieldName); }

        public static void SetActorField(string actorName, string fieldName, object value) { Set(actors, actorName, fieldName, value); }

        public static Lua.Result GetQuestField(string questName, string fieldName) { return Get(items, questName, fieldName); }

        public static void SetQuestField(string questName, string fieldName, object value) { Set(items, questName, fieldName, value); }

        /// <summary>The field for the current Localization.Language ("Field lang"), else the plain field.</summary>
        public static Lua.Result GetLocalizedQuestField(string questName, string fieldName)
        {
            if (!string.IsNullOrEmpty(Localization.Language))
            {
                var localized = Get(items, questName, fieldName + " " + Localization.Language);
                if (localized.AsString.Length > 0) return localized;
            }
            return Get(items, questName, fieldName);
        }

        public static Lua.Result GetLocationField(string locationName, string fieldName) { return Get(locations, locationName, fieldName); }

        public static void SetLocationField(string locationName, string fieldName, object value) { Set(locations, locationName, fieldName, value); }

        static Lua.Result Get(Dictionary<string, Dictionary<string, string>> table, string recordName, string fieldName)
        {
            Dictionary<string, string> record;
            string value = null;
            if (recordName != null && table.TryGetValue(recordName, out record)) record.TryGetValue(fieldName, out value);
            return new Lua.Result(value);
        }

        static void Set(Dictionary<string, Dictionary<string, string>> table, string recordName, string fieldName, object value)
        {
            Dictionary<string, string> record;
            if (!table.TryGetValue(recordName, out record)) table[recordName] = record = new Dictionary<string, string>();
            record[fieldName] = ToText(value);
        }

        /// <summary>A value's text as Lua prints it: booleans lower case, numbers invariant.</summary>
        internal static string ToText(object value)
        {
            if (value == null) return null;
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is IConvertible) return Convert.ToString(value, CultureInfo.InvariantCulture);
            return value.ToString();
        }
    }
}
