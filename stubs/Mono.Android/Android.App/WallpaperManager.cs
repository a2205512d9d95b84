// Stand-in for Android's WallpaperManager: SetBitmap writes the bitmap as PNG to the device's
// <data folder>/wallpaper.png, the phone's home screen.
using System.IO;
using Android.Content;
using Android.Graphics;
using SkiaSharp;

namespace Android.App
{
    public partial class WallpaperManager : Java.Lang.Object
    {
        public static WallpaperManager GetInstance(Context context)
        {
            return new WallpaperManager();
        }

        public void SetBitmap(Bitmap bitmap)
        {
            using (var data = bitmap.SkBitmap.Encode(SKEncodedImageFormat.Png, 100))
                File.WriteAllBytes(Device.Current.WallpaperFile, data.ToArray());
        }
    }
}
