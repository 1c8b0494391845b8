// Stand-in for the Pixel Crushers Dialogue System, written from this project's calls.
namespace PixelCrushers.DialogueSystem
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// Registered C# functions that dialogue Lua can call, and <see cref="Run"/>, which runs one
    /// call "Name(arg, ...)" (optionally "return Name(...)"); arguments are quoted strings,
    /// numbers, true/false or nil.
    /// </summary>
    public static class Lua
    {
        /// <summary>A Lua value read back as text; a missing value is empty.</summary>
        public struct Result
        {
            readonly string value;

            public Result(string value) { this.value = value; }

            public string AsString { get { return value ?? string.Empty; } }

            public bool AsBool { get { return string.Equals(value, "true", StringComparison.OrdinalIgnoreCase); } }
        }

        static readonly Dictionary<string, KeyValuePair<object, MethodInfo>> functions = new Dictionary<string, KeyValuePair<object, MethodInfo>>();

        public static void RegisterFunction(string functionName, object target, MethodInfo method)
        {
            functions[functionName] = new KeyValuePair<object, MethodInfo>(target, method);
        }

        public static void UnregisterFunction(string functionName)
        {
            functions.Remove(functionName);
        }

        /// <summary>Runs one call of a registered function and gives back its return value.</summary>
        public static Result Run(string luaCode)
        {
            // This stub runs only one call of a registered function, with an optional leading
            // return and literal arguments, and interprets no other Lua; the Dialogue System's
            // Lua.Run runs whole Lua chunks.
            var code = luaCode.Trim();
            if (code.StartsWith("return ", StringComparison.Ordinal)) code = code.Substring(7).Trim();
            int open = code.IndexOf('(');
            if (open < 0 || !code.EndsWith(")", StringComparison.Ordinal))
                throw new FormatException("Lua: not a function call: " + luaCode);
            var name = code.Substring(0, open).Trim();
            KeyValuePair<object, MethodInfo> function;
            if (!functions.TryGetValue(name, out function))
                throw new InvalidOperationException("Lua: attempt to call a nil value (function '" + name + "')");

            var texts = SplitArguments(code.Substring(open + 1, code.Length - open - 2));
            var parameters = function.Value.GetParameters();
            if (texts.Count != parameters.Length)
                throw new ArgumentException("Lua: " + name + " takes " + parameters.Length + " arguments, got " + texts.Count);
            var arguments = new object[texts.Count];
            for (int i = 0; i < texts.Count; i++)
            {
                var text = texts[i];
                if (text == null) arguments[i] = null;
                else if (parameters[i].ParameterType == typeof(string)) arguments[i] = text;
                else arguments[i] = Convert.ChangeType(text, parameters[i].ParameterType, CultureInfo.InvariantCulture);
            }
            try
            {
                return new Result(DialogueLua.ToText(function.Value.Invoke(function.Key, arguments)));
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Argument texts, quotes removed; nil gives null.</summary>
        static List<string> SplitArguments(string text)
        {
            var arguments = new List<string>();
            if (text.Trim().Length == 0) return arguments;
            var current = new StringBuilder();
            bool quoted = false;
            char quote = '\0';
            for (int i = 0; i <= text.Length; i++)
            {
                char c = i < text.Length ? text[i] : ',';
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                    else current.Append(c);
                }
                else if (c == '"' || c == '\'') { quote = c; quoted = true; current.Clear(); }
                else if (c == ',')
                {
                    var argument = quoted ? current.ToString() : current.ToString().Trim();
                    arguments.Add(!quoted && argument == "nil" ? null : argument);
                    current.Clear();
                    quoted = false;
                }
                else if (!quoted) current.Append(c);
            }
            return arguments;
        }
    }
}
