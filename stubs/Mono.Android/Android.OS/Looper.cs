// Stand-in for Android's Looper: the one UI thread's message queue, pumped by Android.Device until idle.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public sealed partial class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();

        private readonly object _lock = new object();
        private readonly List<(long When, long Seq, Action Action)> _queue = new List<(long, long, Action)>();
        private long _seq;
        private int _background;
        private long _timerBaseline;
        internal System.Threading.Thread Thread;
        internal readonly SynchronizationContext SyncContext;

        private Looper()
        {
            SyncContext = new UiSynchronizationContext(this);
        }

        internal bool IsCurrentThread => System.Threading.Thread.CurrentThread == Thread;

        internal void Post(Action action, long delayMillis)
        {
            lock (_lock)
            {
                _queue.Add((SystemClock.UptimeMillis() + Math.Max(0, delayMillis), _seq++, action));
                Monitor.PulseAll(_lock);
            }
        }

        internal void BackgroundStarted()
        {
            Interlocked.Increment(ref _background);
        }

        internal void BackgroundEnded()
        {
            Interlocked.Decrement(ref _background);
            lock (_lock)
                Monitor.PulseAll(_lock);
        }

        // A fresh phone: empty queue, timers running now are not the app's.
        internal void Reset()
        {
            lock (_lock)
                _queue.Clear();
            _timerBaseline = Timer.ActiveCount;
            Thread = System.Threading.Thread.CurrentThread;
        }

        // Runs messages on the calling thread (made the UI thread) until none is left, none is delayed,
        // no background work is pending and no timer (Task.Delay awaited by UI code) is running.
        internal void RunUntilIdle()
        {
            var saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(SyncContext);
            Thread = System.Threading.Thread.CurrentThread;
            try
            {
                long lastWork = SystemClock.UptimeMillis();
                int quiet = 0;
                while (true)
                {
                    Action action = null;
                    long wait = -1;
                    long now = SystemClock.UptimeMillis();
                    lock (_lock)
                    {
                        int best = -1;
                        for (int i = 0; i < _queue.Count; i++)
                            if (best < 0 || _queue[i].When < _queue[best].When || (_queue[i].When == _queue[best].When && _queue[i].Seq < _queue[best].Seq))
                                best = i;
                        if (best >= 0 && _queue[best].When <= now)
                        {
                            action = _queue[best].Action;
                            _queue.RemoveAt(best);
                        }
                        else if (best >= 0)
                            wait = _queue[best].When - now;
                    }
                    if (action != null)
                    {
                        action();
                        quiet = 0;
                        lastWork = SystemClock.UptimeMillis();
                        continue;
                    }
                    bool timers = Timer.ActiveCount > _timerBaseline;
                    if (timers && wait < 0 && _background == 0 && now - lastWork > 30000)
                    {
                        // a timer that is not the app's awaited delay: stop waiting for it
                        _timerBaseline = Timer.ActiveCount;
                        timers = false;
                    }
                    if (wait < 0 && _background == 0 && !timers && ThreadPool.PendingWorkItemCount == 0)
                    {
                        if (++quiet >= 3)
                            return;
                        System.Threading.Thread.Sleep(5);
                        continue;
                    }
                    quiet = 0;
                    lock (_lock)
                        Monitor.Wait(_lock, (int)(wait >= 0 ? Math.Min(wait, 20) : 10));
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(saved);
            }
        }
    }
}
