/*
 * Sends unhandled AppDomain exceptions and unobserved task exceptions to Logger.LogException. Each
 * one is wrapped in a new Exception whose message names the event it came from. StartHandler
 * unsubscribes before subscribing, so repeated calls keep a single subscription per event.
 */
using Android.Util;
using Syravo.Core;
using System;
using System.Threading.Tasks;

namespace Syravo
{
    public class GlobalExceptionHanlder
    {
        public void StartHandler()
        {
            // The handlers are static methods, so unsubscribing here also removes a subscription
            // made through any earlier instance of this class.
            StopHandler();
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException += TaskSchedulerOnUnobservedTaskException;
        }

        public void StopHandler()
        {
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomainOnUnhandledException;
            TaskScheduler.UnobservedTaskException -= TaskSchedulerOnUnobservedTaskException;
        }

        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            Log.Info("SyravoLogger", "New exception selromex");
            // ExceptionObject is typed object, and the as cast yields null for a non-Exception
            // value, which leaves the wrapper with no inner exception.
            Logger.LogException(new Exception("CurrentDomainOnUnhandledException", unhandledExceptionEventArgs.ExceptionObject as Exception));
        }

        private static void TaskSchedulerOnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs unobservedTaskExceptionEventArgs)
        {
            Logger.LogException(new Exception("TaskSchedulerOnUnobservedTaskException", unobservedTaskExceptionEventArgs.Exception));
        }
    }
}
