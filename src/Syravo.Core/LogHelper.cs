/*
 * Shows the stored exception log in a dialog when the persisted LogCount is nonzero. The dialog's
 * button emails that log through EmailSender and then resets it through Logger.
 */
using System;
using Android.App;
using Android.Content;
using Android.Util;
using Syravo.Auxiliary;

namespace Syravo.Core
{
    public class LogHelper
    {
		public static void ChekForException(Context context)
		{
			int count = AppSettings.RetriveInt("LogCount");
			// Logger resets this count to zero after a send, so the dialog appears only for
			// exceptions recorded since then.
			if(count == 0)
			{
				return;
			}
			AlertDialog.Builder builder = new AlertDialog.Builder(context);
			string exceptions = Logger.GetExceptionLogs();
			builder.SetTitle("Exception Ache")
				.SetMessage(exceptions)
				.SetPositiveButton(Resource.String.error_send,(s,e) => SendExceptionHandler(context))
				.Show();
		}

		private static void SendExceptionHandler(Context context)
		{
			string exceptionLogs = Logger.GetExceptionLogs();
			string subject = "Syravo Screens Exception Log.";
			EmailSender sender = new EmailSender(context)
			{
				Body = exceptionLogs,
				Subject = subject
			};
			Java.IO.File file = new FileLogger().GetLogFile();
			sender.PrepareFile(file);
			sender.Send();
			// Runs only if Send returns normally, so the log survives when no mail app can be
			// started.
			Logger.ExceptionLogProcceseed();
		}		
    }
}
