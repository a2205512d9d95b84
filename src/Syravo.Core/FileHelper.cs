/*
 * Reads and writes raw files in the app's Personal folder, exports a stored image to a public
 * Pictures/Syravo folder, and keeps a rolling set of numbered wallpaper backups. Every name-based
 * method resolves its argument against the same Personal folder path, so the names used here and
 * by ImageLoader refer to the same files. Two persisted counters in AppSettings drive the
 * numbering: SaveCount for exports and HistoryCount for backups.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Util;
using Syravo.Auxiliary;
using File = Java.IO.File;

namespace Syravo.Core
{
    public class FileHelper
    {
		public bool CheckFile(string fileName)
		{
			return System.IO.File.Exists(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), fileName));
		}
		public void RemoveFile(string fileName)
		{
			System.IO.File.Delete(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), fileName));
		}

		public byte[] RetriveFile(string fileName)
		{
			return System.IO.File.ReadAllBytes(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), fileName));
		}

		public File GetFileByName(string fileName)
		{
			return new File(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), fileName));
		}
		public void SaveFile(string filename, byte[] bytes)
		{
			System.IO.File.WriteAllBytes(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), filename), bytes);
		}

		public void SaveFileToStorage(string fileName)
		{
			int count = AppSettings.RetriveInt("SaveCount");
			byte[] imgData = RetriveFile(fileName);
			// ToFileTime gives 100-nanosecond ticks, so two exports with the same counter value
			// still get distinct names.
			string newFileName = $"Stuppipaper_{count}_{DateTime.Now.ToFileTime()}.jpg";
			File picturesDirectory = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures);
			// The Pictures folder is created first and then the subfolder, and each step is
			// skipped when that folder already exists.
			if(!System.IO.Directory.Exists(picturesDirectory.Path))
			{
				System.IO.Directory.CreateDirectory(picturesDirectory.Path);
			}
			var savePath = picturesDirectory.Path + "/Syravo";
			if(!System.IO.Directory.Exists(savePath))
			{
				System.IO.Directory.CreateDirectory(savePath);
			}
			var imageFile = new File(savePath, newFileName);
			using (Java.IO.OutputStream outputStream = new Java.IO.FileOutputStream(imageFile))
			{
				outputStream.Write(imgData);
			}
			// Scanning registers the new file with the media store so gallery apps can list it.
			MediaScannerConnection.ScanFile(Application.Context,new string[]{imageFile.ToString() },null,null);
			// The counter advances only after the write; an exception earlier leaves it unchanged.
			AppSettings.SaveInt("SaveCount", count + 1);
		}

		public void KeepHistory()
		{
			int maxHistoryCount = VariableInstances.HistoryLimit;
			byte[] imgByte = RetriveFile("StupWallpaper.png");
			int backupCount = AppSettings.RetriveInt("HistoryCount");
			// Rotation example: with a limit of 5 and HistoryCount 7, Stup_Bk_2 is removed,
			// Stup_Bk_7 is written and 8 is stored.
			if(backupCount >= maxHistoryCount){
				int dif = backupCount-maxHistoryCount;
				string olderFilename = string.Format("{0}_{1}","Stup_Bk",dif);
				RemoveFile(olderFilename);
			}
			string fileName = string.Format("{0}_{1}","Stup_Bk",backupCount);
			SaveFile(fileName,imgByte);
			AppSettings.SaveInt("HistoryCount",backupCount+1);
		}

	}
}
