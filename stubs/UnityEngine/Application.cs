// Stand-in for UnityEngine (Application), written from this project's calls.
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The running program's settings and facts, as the intro scene logs them.</summary>
    public static class Application
    {
        /// <summary>Frame-rate cap; -1 (the engine's default) means none. Only stored: Engine.Frame does not sleep.</summary>
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>No engine runs here, so the version names the stand-in.</summary>
        public static string unityVersion => "stand-in";

        /// <summary>The program's version (the entry assembly's).</summary>
        public static string version => EntryName().Version?.ToString() ?? "0";

        /// <summary>The program's identifier (the entry assembly's name).</summary>
        public static string identifier => EntryName().Name ?? "";

        /// <summary>The user interface language of the machine; Unknown where none of the listed ones.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var culture = CultureInfo.CurrentUICulture;
                switch (culture.TwoLetterISOLanguageName)
                {
                    case "en": return SystemLanguage.English;
                    case "ko": return SystemLanguage.Korean;
                    case "ja": return SystemLanguage.Japanese;
                    case "zh":
                        // zh-Hans / zh-CN / zh-SG are simplified; the other Chinese cultures traditional.
                        var name = culture.Name;
                        if (name.StartsWith("zh-Hant") || name == "zh-TW" || name == "zh-HK" || name == "zh-MO")
                            return SystemLanguage.ChineseTraditional;
                        return SystemLanguage.ChineseSimplified;
                    default: return SystemLanguage.Unknown;
                }
            }
        }

        /// <summary>The device's network; reachable unless the host says otherwise (Engine.InternetReachability).</summary>
        public static NetworkReachability internetReachability => Engine.InternetReachability;

        /// <summary>Priority of background loading threads (nothing loads in the background here).</summary>
        public static ThreadPriority backgroundLoadingPriority { get; } = ThreadPriority.Normal;

        private static AssemblyName EntryName() =>
            (Assembly.GetEntryAssembly() ?? typeof(Application).Assembly).GetName();
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork,
    }

    public enum SystemLanguage
    {
        ChineseSimplified,
        ChineseTraditional,
        English,
        Japanese,
        Korean,
        Unknown,
    }

    public enum ThreadPriority
    {
        Low = 0,
        BelowNormal = 1,
        Normal = 2,
        High = 4,
    }
}
