// Stand-in for Android's AsyncTask as Xamarin binds it without type arguments: DoInBackground on the thread
// pool, OnPostExecute posted back to the UI queue (a background exception is rethrown there).
namespace Android.OS
{
    public abstract partial class AsyncTask
    {
        protected virtual Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
        {
            return null;
        }

        protected virtual void OnPostExecute(Java.Lang.Object result)
        {
        }

        public AsyncTask Execute(params Java.Lang.Object[] @params)
        {
            Run(ThreadPoolExecutor, () =>
            {
                Java.Lang.Object result = DoInBackground(@params);
                return () => OnPostExecute(result);
            });
            return this;
        }
    }
}
