/*
 * Makes sure the home wallpaper file exists before the app moves on. CheckWallCreated either
 * generates it with an activity-less WallpaperClient and calls back on completion, or calls back
 * at once when the file is present. GetDeviceDimensions stores screen height and width in
 * AppSettings.
 */
using Syravo.Backdrop;
using Syravo.Core;
using Syravo.Facade;
using Syravo.Auxiliary;

namespace Syravo
{
    public class PreStartup
    {
        public PreStartup()
        {
            RegularLaunch();
        }

        /// <summary>
        /// When WideWallpaper is on, the stored width is widened by 100 px; a display reporting
        /// 1080 wide is stored as 1180.
        /// </summary>
        private static void GetDeviceDimensions()
        {
            var displayInfo = new DisplayInfo();

            AppSettings.SaveInt(SettingKeys.Height, displayInfo.GetHight());

            /*
                Hidden soft keys do not accurately report device dimensions.
                We Crop the wallpaper to bypass this.
            */

            if (!AppSettings.RetriveBool(SettingKeys.WideWallpaper))
                AppSettings.SaveInt(SettingKeys.Width, displayInfo.GetWidth());
            else
                AppSettings.SaveInt(SettingKeys.Width, displayInfo.GetWidth() + 100);
        }

        void RegularLaunch()
        {

        }

        /// <summary>
        /// onCreated may be null: the existing-file path uses ?.Invoke, and the create path hands
        /// it to OnComplete.
        /// </summary>
        public void CheckWallCreated(System.Action onCreated)
        {
            var wallpaperExists = new FileHelper().CheckFile("StupWallpaper.png");

            var size = DimensionInfo.GetDimension();

            if (!wallpaperExists)
            {
                var wallpaperClient = new WallpaperClient(null)
                {
                    OnComplete = onCreated,
                    WallpaperBound = new WallpaperBound
                    {
                        Height = size.Height,
                        Width = size.Width
                    }
                };

                // No pre-wallpaper callback is passed, since there is no progress bar to tint
                // here.
                wallpaperClient.CreateWallpaper(CreateType.Home, false, false, null);
            }
            else
                onCreated?.Invoke();
        }
    }
}
