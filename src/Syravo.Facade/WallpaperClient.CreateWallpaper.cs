/*
 * Builds wallpaper options for the saved category and fills in the size, colour options and
 * colours. It passes the colour strings to onPreExecute, then runs a CreateTask. When a response
 * arrives, it saves the used colours, keeps history if that setting is on, updates the gradient
 * setting, sets the refresh flag and raises UIColorChanged. OnComplete runs in every case.
 */
using System;
using Syravo.Core;
using Syravo.Backdrop;
using Syravo.Auxiliary;

namespace Syravo.Facade
{
    public partial class WallpaperClient
    {
        public void CreateWallpaper(CreateType createType, bool flagOne, bool flagTwo, Action<string[]> onPreExecute = null)
        {
            var wallpaperType = (WallpaperType)AppSettings.RetriveInt(SettingKeys.SelectedCategory);
            var (client, options) = PreWallpaper.Create(createType, wallpaperType);

            // The display size is measured only on the first call and then reused from
            // WallpaperBound.
            if (WallpaperBound == null)
            {
                var displayInfo = new DisplayInfo();
                WallpaperBound = new WallpaperBound { Width = displayInfo.GetWidth(), Height = displayInfo.GetHight() };
            }
            AddBound(options);
            AddColorOptions(options);
            AddColors(options);

            // Runs before the task starts, so callers can show the colours while the wallpaper is
            // made.
            onPreExecute?.Invoke(options.CorePaints.ColorStoreStrings());

            var task = new CreateTask(client, options)
            {
                OnComplete = response =>
                {
                    if (response != null)
                    {
                        SaveColorStates(response.UsedColors);
                        if (AppSettings.RetriveBool(SettingKeys.WallpaperHistory))
                        {
                            _fileHelper.KeepHistory();
                        }
                        WallpaperCache.UpdateGradientSetting();
                        RefreshManager.IsRefreshNeeded = true;
                        UIColorChanged?.Invoke(this, EventArgs.Empty);
                    }
                    // Runs even when the response is null, so the caller always learns the task
                    // has ended.
                    OnComplete?.Invoke();
                }
            };
            task.Execute();
        }
    }
}
