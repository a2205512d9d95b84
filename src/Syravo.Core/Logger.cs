/*
 * Records exceptions into FileLogger's Log.txt, numbering each entry with the persisted LogCount,
 * which LogHelper reads to decide whether to offer sending. ExceptionLogProcceseed resets both the
 * counter and the file.
 */
using System;
using Android.Util;
using Java.IO;
using Exception = System.Exception;

namespace Syravo.Core
{
    public class Logger
    {
		public static void LogException(Exception exception, string aditionaltxt = "")
		{
			Log.Info("SyravoLogger", "Trying to log");
			FileLogger logger = new FileLogger();
			int logCount = Auxiliary.AppSettings.RetriveInt("LogCount");

			string exceptionString = BuildExceptionString(exception, logCount);

			if(aditionaltxt != "")
			{
				exceptionString = exceptionString + "\nSome important infos : " + aditionaltxt;
			}
			// At count zero the file is overwritten, which also creates it and drops any leftover
			// text; later entries are appended.
			if(logCount == 0)
				logger.WriteLog(exceptionString);
			else
				logger.Append(exceptionString);
			logCount++;
			Auxiliary.AppSettings.SaveInt("LogCount", logCount);
			Log.Info("SyravoLogger",$"IncreamentComplete {logCount}");
		}

		public static string GetExceptionLogs()
		{
			FileLogger logger = new FileLogger();
			return logger.RetriveLog();
		}

		private static string BuildExceptionString(Exception exception, int count)
		{
			// For count 2 this yields "2. ", then a blank line, the exception text and a trailing
			// newline.
			return $"{count}. \n\n{exception.ToString()}\n";
		}

		public static void ExceptionLogProcceseed()
		{
			int count = 0;
			Auxiliary.AppSettings.SaveInt("LogCount", count);
			FileLogger logger = new FileLogger();
			logger.WriteLog(string.Empty);
		}

	}
}
