// Stand-in for Android's AsyncTask as Xamarin binds it without type arguments: DoInBackground on the thread
// pool, OnPostExecute posted back to the UI queue (a background exception is rethrown there).
using System;
using System.Runtime.ExceptionServices;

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
            var looper = Looper.MainLooper;
            looper.BackgroundStarted();
            ThreadPoolExecutor.Execute(new Java.Lang.Runnable(() =>
            {
                try
                {
                    Java.Lang.Object result = DoInBackground(@params);
                    looper.Post(() => OnPostExecute(result), 0);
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
            return this;
        }
    }
}
