/*
 * Stores and reads a small text file under the Personal folder, named by the string given to the
 * constructor, so a creator can replay the design numbers it picked before.
 */
using System;
using System.IO;
using Java.IO;
using Environment = System.Environment;

namespace Syravo.Backdrop
{
	/// <summary>
	/// Checks if the file has every design number to keep same design for the same category
	/// <example>
	/// 1,,,3,,,,,,,,,,,,,,,,,,,,2,,,,,2,3,,,,,,,,,,,,,,,,,,,52,,3,,1,,,,,,,,,,,,100000
	///	1,,,3,,,,,,,,,,,,,,,,,,,,2,,,,,2,3,,,,,,,,,,,,,,,,,,,52,,3,,1,,,,,,,,,,,,100001
	///
	/// </example>
	/// </summary>
	public class WallpaperCacher
	{
		private readonly string _wallpaperName;

		public WallpaperCacher(string wallpaperCatgerory)
		{
			_wallpaperName = wallpaperCatgerory;
		}

		/// <summary>
		/// Overwrites the whole file, writing one array element per line.
		/// </summary>
		public void KeepCache(string[] cache)
		{
			System.IO.File.WriteAllLines(
				Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.Personal),
					_wallpaperName
				),
				cache
			);
		}

		/// <summary>
		/// Throws FileNotFoundException if KeepCache has not yet written this file.
		/// </summary>
		public string[] GetCache()
		{
			return System.IO.File.ReadAllLines(
				Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.Personal),
					_wallpaperName
				));
		}
		/// <summary>
		/// Points at the same path as the other two methods without reading or writing the disk.
		/// </summary>
		public Java.IO.File GetCacheFile()
		{
			return new Java.IO.File(
				System.IO.Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.Personal),
					_wallpaperName
				));
		}
	}
}
