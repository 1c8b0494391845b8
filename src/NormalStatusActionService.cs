using System.Collections.Generic;
using uFrame.Kernel;
using uFrame.MVVM;
using UniRx;

namespace Welravia
{
    /// <summary>
    /// Runs the actions queued with AddActionToNormalStatusActionCommand while the game status is
    /// Normal. The status is Normal until a GameStatusChangedEvent says otherwise; actions that
    /// arrive in another status wait, in order, until a GameStatusChangedEvent says Normal again.
    /// </summary>
    public class NormalStatusActionService : SystemServiceMonoBehavior
    {
        private GameStatus _gameStatus = GameStatus.Normal;

        private readonly Queue<NormalStatusActionInfo> _waitingActions = new Queue<NormalStatusActionInfo>();

        public override void Setup()
        {
            base.Setup();
            this.OnEvent<GameStatusChangedEvent>().Subscribe(a => OnGameStatusChanged(a.Status)).DisposeWith(this);
            this.OnEvent<AddActionToNormalStatusActionCommand>().Subscribe(a => AddAction(a.NormalStatusActionInfo)).DisposeWith(this);
        }

        private void AddAction(NormalStatusActionInfo info)
        {
            if (_gameStatus == GameStatus.Normal)
            {
                info.Action();
            }
            else
            {
                _waitingActions.Enqueue(info);
            }
        }

        private void OnGameStatusChanged(GameStatus status)
        {
            _gameStatus = status;

            // An action may change the status again; the rest then keep waiting.
            while (_gameStatus == GameStatus.Normal && _waitingActions.Count > 0)
            {
                _waitingActions.Dequeue().Action();
            }
        }
    }
}
