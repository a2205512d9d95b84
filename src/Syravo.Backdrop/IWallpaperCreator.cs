/*
 * Declares two contracts: a client whose methods return WallpaperCreationResponse from options or
 * a bool array, and a creator that builds paints, draws, switches and saves SKData.
 */
using Android.Content;
using Android.Graphics;
using SkiaSharp;
using Syravo.Auxiliary.ExtensionMethods;

namespace Syravo.Backdrop
{
    public interface IWallpaperClient
    {
        WallpaperCreationResponse Create(WallpaperOptions options);

        WallpaperCreationResponse WallpaperCreationCompleted(bool[] usedColors);
    }

    public interface IWallpaperCreator
    {
        void Create();

        void ContructPaints();

        bool Switcher();

        void SaveWallpaper(SKData bytes, string fileName);
    }
}
