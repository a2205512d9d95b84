// Stand-in for Android's AsyncTask: the executors to run one on, and the run itself: the background part on the
// executor, what it hands back posted to the UI queue (a background exception is rethrown there).
using System;
using System.Runtime.ExceptionServices;

namespace Android.OS
{
    public abstract partial class AsyncTask : Java.Lang.Object
    {
        public static Java.Util.Concurrent.IExecutor ThreadPoolExecutor { get; } = new PoolExecutor();

        internal static void Run(Java.Util.Concurrent.IExecutor exec, Func<Action> background)
        {
            var looper = Looper.MainLooper;
            looper.BackgroundStarted();
            exec.Execute(new Java.Lang.Runnable(() =>
            {
                try
                {
                    looper.Post(background(), 0);
                }
                catch (Exception e)
                {
                    var info = ExceptionDispatchInfo.Capture(e);
                    looper.Post(info.Throw, 0);
                }
                finally
                {
                    looper.BackgroundEnded();
                }
            }));
        }

        private sealed partial class PoolExecutor : Java.Lang.Object, Java.Util.Concurrent.IExecutor
        {
            public void Execute(Java.Lang.IRunnable command)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(_ => command.Run());
            }
        }
    }
}
