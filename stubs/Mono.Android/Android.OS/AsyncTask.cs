// Stand-in for Android's AsyncTask: the executors to run one on.
namespace Android.OS
{
    public abstract partial class AsyncTask : Java.Lang.Object
    {
        public static Java.Util.Concurrent.IExecutor ThreadPoolExecutor { get; } = new PoolExecutor();

        private sealed partial class PoolExecutor : Java.Lang.Object, Java.Util.Concurrent.IExecutor
        {
            public void Execute(Java.Lang.IRunnable command)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(_ => command.Run());
            }
        }
    }
}
