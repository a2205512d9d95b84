// Stand-in for Java's Executor interface (AsyncTask.ThreadPoolExecutor is one).
namespace Java.Util.Concurrent
{
    public partial interface IExecutor
    {
        void Execute(Java.Lang.IRunnable command);
    }
}
