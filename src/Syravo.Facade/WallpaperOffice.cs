/*
 * Loads a saved image from the app's personal folder and sets it as the device wallpaper through
 * WallpaperManager. When the "WallpaperHistory" setting is on, it also copies the file's contents
 * under the "StupRecentlySetWallpaper" name.
 */
using Android.App;
using Android.Graphics;
using Syravo.Auxiliary;
using Syravo.Core;
using Android.Content;
using System;
using System.IO;

namespace Syravo.Facade
{
    public class WallpaperOffice
    {
        private FileHelper _fileHelper;
        private WallpaperManager _wallpaperManager;

        public WallpaperOffice()
        {
            _wallpaperManager = WallpaperManager.GetInstance(Application.Context);
            _fileHelper = new FileHelper();
        }

        public bool SetWallpaper(string fileName)
        {
            string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            var bitmap = BitmapFactory.DecodeFile(System.IO.Path.Combine(path, fileName));
            _wallpaperManager.SetBitmap(bitmap);

            if (AppSettings.RetriveBool("WallpaperHistory"))
            {
                _fileHelper.SaveFile("StupRecentlySetWallpaper", _fileHelper.RetriveFile(fileName));
            }

            // The result is true whenever the method returns.
            return true;
        }
    }
}
