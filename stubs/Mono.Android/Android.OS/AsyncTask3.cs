// Stand-in for Android's AsyncTask<Params, Progress, Result>: OnPreExecute on the caller, RunInBackground on the
// thread pool, OnPostExecute posted back to the UI queue (a background exception is rethrown there).
namespace Android.OS
{
    public abstract partial class AsyncTask<TParams, TProgress, TResult> : AsyncTask
    {
        protected abstract TResult RunInBackground(params TParams[] @params);

        protected virtual void OnPreExecute()
        {
        }

        protected virtual void OnPostExecute(TResult result)
        {
        }

        public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
        {
            return ExecuteOnExecutor(ThreadPoolExecutor, @params);
        }

        public AsyncTask<TParams, TProgress, TResult> ExecuteOnExecutor(Java.Util.Concurrent.IExecutor exec, params TParams[] @params)
        {
            OnPreExecute();
            Run(exec, () =>
            {
                TResult result = RunInBackground(@params);
                return () => OnPostExecute(result);
            });
            return this;
        }
    }
}
