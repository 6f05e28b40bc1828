// Stand-in for the phone's main thread: runs the app's posted work when the phone pumps it,
// and counts the app's running async void work (its commands), so that the phone knows when the app has settled.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace LormeVex.EsDnevnikMob.Host
{
    public class PhoneSynchronizationContext : SynchronizationContext
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private int _operations;

        public bool IsBusy => _operations > 0 || _queue.Count > 0;

        public override void Post(SendOrPostCallback d, object state)
        {
            _queue.Add(() => d(state));
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref _operations);
        }

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref _operations);
        }

        public void RunPending(int millisecondsTimeout)
        {
            while (_queue.TryTake(out var work, millisecondsTimeout))
            {
                work();
                millisecondsTimeout = 0;
            }
        }
    }
}
