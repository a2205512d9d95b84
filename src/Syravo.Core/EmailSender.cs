/*
 * Prepares and launches a support email. PrepareFile copies a given file into the external cache
 * directory under one fixed name, and Send opens a mail app through a mailto URI built from
 * Subject and Body. Both properties must be set before Send, because EscapeDataString throws on
 * null.
 */
using System;
using Android.Content;
using Android.Net;
using Java.IO;

namespace Syravo.Core
{
    public class EmailSender
    {
		private Context _context;
		private const string reciever = "support@mail.example";

		public EmailSender(Context context)
		{
			_context = context;
		}

		public string Subject { get; set; }
		public string Body { get; set; }
		
		public File PrepareFile(File srcFile)
		{
			File dir = _context.ExternalCacheDir;
			// With a fixed name, each call overwrites the previous export.
			File exportFile = new File(dir, "syravo_screens_log");
			try
			{
				dir.Mkdir();
				using (InputStream inputStream = new FileInputStream(srcFile))
				{
					using (OutputStream outputStream = new FileOutputStream(exportFile))
					{
						byte[] buffer = new byte[1024];
						int read;					
						// Read returns -1 at end of stream, and only the bytes actually read are
						// written, so the last partial chunk is copied exactly.
						while ((read = inputStream.Read(buffer)) > 0)
						{
							outputStream.Write(buffer, 0, read);
						}
					}
				}
			}
			catch (Exception)
			{
				// Any failure while copying yields null instead of a file reference.
				return null;
			}
			return exportFile;
		}

		public void Send()
		{
			string uriText = "mailto:support@mail.example"+"?subject=" + System.Uri.EscapeDataString(Subject) + "&body=" + System.Uri.EscapeDataString(Body);
			// ActionSendto with a mailto URI targets email apps; an ActivityNotFoundException
			// reaches the caller when none can handle it.
			Intent intent = new Intent(Intent.ActionSendto);
			intent.SetData(Android.Net.Uri.Parse(uriText));
			try
			{
				_context.StartActivity(intent);
			}
			catch (ActivityNotFoundException)
			{
				
				throw;
			}
		}
	}
}
