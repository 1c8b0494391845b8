using System;

namespace Welravia
{
    /// <summary>
    /// An action deferred until the game is next in GameStatus.Normal, with its kind.
    /// </summary>
    public class NormalStatusActionInfo
    {
        public NormalStatusActionType NormalStatusActionType { get; set; }

        public Action Action { get; set; }
    }
}
