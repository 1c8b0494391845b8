// Stand-in for UniRx, written from this project's calls. The work is handed on to System.Reactive.
namespace UniRx
{
    using System;
    using System.Reactive.Linq;

    /// <summary>
    /// The stream that uFrame's OnEvent hands out. Where and Subscribe(Action) are instance members,
    /// so they resolve in files that import only UniRx, and win over System.Reactive's extension
    /// forms in files that also import System.
    /// </summary>
    public sealed class ObservableStream<T> : IObservable<T>
    {
        readonly IObservable<T> source;

        public ObservableStream(IObservable<T> source) { this.source = source; }

        public ObservableStream<T> Where(Func<T, bool> predicate)
        {
            return new ObservableStream<T>(Observable.Where(source, predicate));
        }

        public IDisposable Subscribe(Action<T> onNext)
        {
            return ObservableExtensions.Subscribe(source, onNext);
        }

        public IDisposable Subscribe(IObserver<T> observer) { return source.Subscribe(observer); }
    }
}
