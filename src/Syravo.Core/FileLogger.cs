/*
 * Keeps a single text log, Log.txt, in the app's Personal folder. WriteLog replaces its contents,
 * Append rewrites it with the new text after a newline, and RetriveLog and GetLogFile expose the
 * same path to readers.
 */
using System;
using System.IO;
using Android.Util;
using Java.IO;

namespace Syravo.Core
{
    public class FileLogger
    {
		public const string LogFile = "Log.txt";

		public string RetriveLog()
		{
			return System.IO.File.ReadAllText(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), LogFile));
		}
		public void WriteLog(string texts)
		{
			Log.Info("SyravoLogger", "Trying to write log");
			System.IO.File.WriteAllText(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), LogFile), texts);
			Log.Info("SyravoLogger", "written log");
		}

		public Java.IO.File GetLogFile()
		{
			return new Java.IO.File(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), LogFile));
		}

		public void Append(string texts)
		{
			// Append reads the whole file first, so the file must already exist, and each call
			// rewrites the entire log.
			texts = RetriveLog() + "\n" + texts;
			System.IO.File.WriteAllText(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), LogFile), texts);
		}
	}
}
