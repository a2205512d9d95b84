// Stand-in part of Android's UI thread: the SynchronizationContext that makes `await` resume on the Looper.
using System.Threading;

namespace Android.OS
{
    internal sealed partial class UiSynchronizationContext : SynchronizationContext
    {
        private readonly Looper _looper;

        internal UiSynchronizationContext(Looper looper)
        {
            _looper = looper;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            _looper.Post(() => d(state), 0);
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (_looper.IsCurrentThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                _looper.Post(() => { try { d(state); } finally { done.Set(); } }, 0);
                done.Wait();
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }
}
