// Stand-in for an ad network, written from this project's calls (its ads handler).
using System;

namespace AdNetwork
{
    /// <summary>
    /// Shows ads. No ad can be shown here, so each one counts as watched to the end, unless a
    /// test's own call sets ShowsFail.
    /// </summary>
    public static class Advertisement
    {
        /// <summary>When true, every ad reports not watched. Off by default.</summary>
        public static bool ShowsFail { get; set; }

        /// <summary>Shows an ad for the placement, then calls done with whether it was watched.</summary>
        public static void Show(string placement, Action<bool> done) => done(!ShowsFail);
    }
}
