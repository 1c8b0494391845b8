// Stand-in for uFrame.Json, written from this project's calls: JSON text to nodes and back.
namespace uFrame.Json
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// A JSON value. A missing key (and a JSON null) reads as a node that compares equal to null
    /// and whose As* give the defaults (false, 0, 0, null).
    /// </summary>
    public abstract class JSONNode
    {
        /// <summary>The value's text: a string's content, a number's or a literal's spelling; null for a null.</summary>
        internal virtual string Text { get { return null; } }

        public virtual JSONNode this[string key] { get { return new JSONMissing(); } }

        public string AsString { get { return Text; } }

        public bool AsBool
        {
            get { bool value; return bool.TryParse(Text, out value) && value; }
        }

        public int AsInt
        {
            get { int value; int.TryParse(Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value); return value; }
        }

        public float AsFloat
        {
            get { float value; float.TryParse(Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value); return value; }
        }

        internal virtual bool IsNull { get { return false; } }

        internal abstract void Write(StringBuilder builder);

        public override string ToString()
        {
            var builder = new StringBuilder();
            Write(builder);
            return builder.ToString();
        }

        public static bool operator ==(JSONNode node, object other)
        {
            if (ReferenceEquals(other, null)) return ReferenceEquals(node, null) || node.IsNull;
            return ReferenceEquals(node, other);
        }

        public static bool operator !=(JSONNode node, object other) { return !(node == other); }

        public override bool Equals(object other) { return this == other; }

        public override int GetHashCode() { return base.GetHashCode(); }

        internal static void WriteString(StringBuilder builder, string text)
        {
            builder.Append('"');
            foreach (var c in text)
            {
                switch (c)
                {
                    case '"': builder.Append("\\\""); break;
                    case '\\': builder.Append("\\\\"); break;
                    case '\n': builder.Append("\\n"); break;
                    case '\r': builder.Append("\\r"); break;
                    case '\t': builder.Append("\\t"); break;
                    default:
                        if (c < ' ') builder.Append("\\u").Append(((int)c).ToString("x4"));
                        else builder.Append(c);
                        break;
                }
            }
            builder.Append('"');
        }
    }

    /// <summary>What a missing key reads as.</summary>
    sealed class JSONMissing : JSONNode
    {
        internal override bool IsNull { get { return true; } }
        internal override void Write(StringBuilder builder) { builder.Append("null"); }
    }

    /// <summary>A string, number, true/false or null.</summary>
    public class JSONData : JSONNode
    {
        readonly string text;
        readonly bool quoted;

        public JSONData(string value) { text = value; quoted = value != null; }
        public JSONData(bool value) { text = value ? "true" : "false"; }
        public JSONData(int value) { text = value.ToString(CultureInfo.InvariantCulture); }
        public JSONData(float value) { text = value.ToString("R", CultureInfo.InvariantCulture); }

        JSONData(string text, bool quoted) { this.text = text; this.quoted = quoted; }

        internal static JSONData Literal(string text) { return new JSONData(text, false); }

        internal override string Text { get { return text; } }
        internal override bool IsNull { get { return text == null; } }

        internal override void Write(StringBuilder builder)
        {
            if (quoted) WriteString(builder, text);
            else builder.Append(text ?? "null");
        }
    }

    /// <summary>A JSON object; keys keep the order they were added in.</summary>
    public class JSONClass : JSONNode
    {
        readonly List<KeyValuePair<string, JSONNode>> members = new List<KeyValuePair<string, JSONNode>>();

        /// <summary>Adds the member, or replaces the value of a key already present.</summary>
        public void Add(string key, JSONNode value)
        {
            var index = members.FindIndex(m => m.Key == key);
            var member = new KeyValuePair<string, JSONNode>(key, value);
            if (index >= 0) members[index] = member;
            else members.Add(member);
        }

        public override JSONNode this[string key]
        {
            get
            {
                var index = members.FindIndex(m => m.Key == key);
                return index >= 0 ? members[index].Value : new JSONMissing();
            }
        }

        internal override void Write(StringBuilder builder)
        {
            builder.Append('{');
            for (var i = 0; i < members.Count; i++)
            {
                if (i > 0) builder.Append(',');
                WriteString(builder, members[i].Key);
                builder.Append(':');
                members[i].Value.Write(builder);
            }
            builder.Append('}');
        }
    }

    /// <summary>A JSON array.</summary>
    public class JSONArray : JSONNode, IEnumerable<JSONNode>
    {
        readonly List<JSONNode> items = new List<JSONNode>();

        public void Add(JSONNode item) { items.Add(item); }

        public int Count { get { return items.Count; } }

        public JSONNode this[int index] { get { return items[index]; } }

        public IEnumerator<JSONNode> GetEnumerator() { return items.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }

        internal override void Write(StringBuilder builder)
        {
            builder.Append('[');
            for (var i = 0; i < items.Count; i++)
            {
                if (i > 0) builder.Append(',');
                items[i].Write(builder);
            }
            builder.Append(']');
        }
    }

    public static class JSON
    {
        /// <summary>Reads JSON text (as ToString writes it) into nodes.</summary>
        public static JSONNode Parse(string json)
        {
            var position = 0;
            var node = ReadValue(json, ref position);
            SkipSpace(json, ref position);
            if (position != json.Length) throw new FormatException("JSON: unexpected text at " + position);
            return node;
        }

        static void SkipSpace(string json, ref int position)
        {
            while (position < json.Length && char.IsWhiteSpace(json[position])) position++;
        }

        static JSONNode ReadValue(string json, ref int position)
        {
            SkipSpace(json, ref position);
            if (position >= json.Length) throw new FormatException("JSON: unexpected end");
            var c = json[position];
            if (c == '{')
            {
                var node = new JSONClass();
                position++;
                SkipSpace(json, ref position);
                if (json[position] == '}') { position++; return node; }
                while (true)
                {
                    SkipSpace(json, ref position);
                    var key = ReadString(json, ref position);
                    SkipSpace(json, ref position);
                    Expect(json, ref position, ':');
                    node.Add(key, ReadValue(json, ref position));
                    SkipSpace(json, ref position);
                    if (json[position] == ',') { position++; continue; }
                    Expect(json, ref position, '}');
                    return node;
                }
            }
            if (c == '[')
            {
                var node = new JSONArray();
                position++;
                SkipSpace(json, ref position);
                if (json[position] == ']') { position++; return node; }
                while (true)
                {
                    node.Add(ReadValue(json, ref position));
                    SkipSpace(json, ref position);
                    if (json[position] == ',') { position++; continue; }
                    Expect(json, ref position, ']');
                    return node;
                }
            }
            if (c == '"') return new JSONData(ReadString(json, ref position));
            var start = position;
            while (position < json.Length && ",}] \t\r\n".IndexOf(json[position]) < 0) position++;
            var word = json.Substring(start, position - start);
            return JSONData.Literal(word == "null" ? null : word);
        }

        static void Expect(string json, ref int position, char c)
        {
            if (position >= json.Length || json[position] != c) throw new FormatException("JSON: expected '" + c + "' at " + position);
            position++;
        }

        static string ReadString(string json, ref int position)
        {
            Expect(json, ref position, '"');
            var builder = new StringBuilder();
            while (json[position] != '"')
            {
                var c = json[position++];
                if (c != '\\') { builder.Append(c); continue; }
                var escaped = json[position++];
                switch (escaped)
                {
                    case 'n': builder.Append('\n'); break;
                    case 'r': builder.Append('\r'); break;
                    case 't': builder.Append('\t'); break;
                    case 'b': builder.Append('\b'); break;
                    case 'f': builder.Append('\f'); break;
                    case 'u':
                        builder.Append((char)int.Parse(json.Substring(position, 4), NumberStyles.HexNumber));
                        position += 4;
                        break;
                    default: builder.Append(escaped); break;
                }
            }
            position++;
            return builder.ToString();
        }
    }
}
