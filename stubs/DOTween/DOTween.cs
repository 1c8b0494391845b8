// Stand-in for DOTween (DG.Tweening), written from this project's calls: only its start-up.
namespace DG.Tweening
{
    public enum LogBehaviour
    {
        Default,
        Verbose,
        ErrorsOnly,
    }

    public static class DOTween
    {
        public static bool initialized { get; private set; }
        public static bool defaultRecyclable { get; private set; }
        public static bool useSafeMode { get; private set; } = true;
        public static LogBehaviour logBehaviour { get; private set; } = LogBehaviour.ErrorsOnly;

        /// <summary>Applies the given settings (null keeps the current one) and marks the library initialized.</summary>
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            if (recycleAllByDefault.HasValue) defaultRecyclable = recycleAllByDefault.Value;
            if (useSafeMode.HasValue) DOTween.useSafeMode = useSafeMode.Value;
            if (logBehaviour.HasValue) DOTween.logBehaviour = logBehaviour.Value;
            initialized = true;
        }
    }
}
