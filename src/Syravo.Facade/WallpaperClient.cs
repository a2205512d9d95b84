/*
 * Defines the reasons a wallpaper is generated, and part of the client that prepares colors and
 * applies finished images. Option helpers fill a WallpaperOptions in steps: the bound, then color
 * options read from settings, then paints built from those color options. SetWallpaperAsync
 * applies a saved file through WallpaperOffice behind a reentrancy flag and counts sets for users
 * who have not upgraded. CreateImageForEditor chooses between a color refresh and a new design.
 */
using System;
using System.Threading.Tasks;
using Syravo.Core;
using Syravo.Backdrop;
using Android.App;
using Android.Content;
using Syravo.Auxiliary;
using Android.Graphics;
using System.Collections.Generic;
using Syravo.Core.Models;
using Syravo.Monetization;
using PaintTypes = Syravo.Core.PaintTypes;

namespace Syravo.Facade
{
    public enum CreateType
    {
        CreateNew,
        RefreshColors,
        Home,
        Editor,
        Sample
    }

    public partial class WallpaperClient
    {

        private List<StupColor> _uiColors;
        private FileHelper _fileHelper;
        private bool _settingWallpaper;
        private Context _context;
        public Action OnComplete;

        public WallpaperBound WallpaperBound { get; set; }
        /// <summary>
        /// Rebuilt from settings on every read: a paint type adds its saved color string only when
        /// its "&lt;name&gt;-used" flag is true, and SaveColorStates writes those flags.
        /// </summary>
        public List<StupColor> UIColors
        {
            get
            {
                _uiColors = new List<StupColor>();

                foreach (var color in Utility.GetEnumAsList<PaintTypes>())
                {
                    var savedColor = AppSettings.RetriveString(color.ToString(), " ");
                    if (AppSettings.RetriveBool(color + "-used"))
                    {
                        _uiColors.Add(new StupColor { Color = Color.ParseColor(savedColor), Key = color.ToString() });
                    }
                }
                return _uiColors;
            }
        }

        public VideoMoney VideoMoney { get; set; }

        public event EventHandler UIColorChanged;


        public WallpaperClient(Context context)
        {
            _fileHelper = new FileHelper();
            _context = context;
        }

        public bool IsBusy { get; set; }

        private void AddBound(WallpaperOptions options)
        {
            options.WallpaperBound = WallpaperBound;
        }

        private void SaveColorStates(bool[] usedColors)
        {
            // Each array element becomes one flag, stored under the key ColorKeyBuilder gives for
            // its index.
            for (int i = 0; i < usedColors.Length; i++)
            {
                AppSettings.SaveBool(ColorHelper.ColorKeyBuilder(i) + "-used", usedColors[i]);
            }
        }

        private void AddColorOptions(WallpaperOptions options)
        {
            bool keepColorsVal = AppSettings.RetriveBool(SettingKeys.KeepColors);
            Luminosity lightness;
            if (!keepColorsVal)
            {
                int lightnessInt = AppSettings.RetriveInt(SettingKeys.ColorLightness);
                // A stored lightness of 3 is replaced by a random draw RandInt(0, 3) before the
                // cast to Luminosity; kept colors always use Mixed.
                if (lightnessInt == 3)
                    lightnessInt = RandomValues.RandInt(0, 3);

                lightness = (Luminosity)lightnessInt;
            }
            else
            {
                lightness = Luminosity.Mixed;
            }

            options.ColorOptions = new ColorOptions
            {
                UseSaved = keepColorsVal,
                Mode = (ColorMode)AppSettings.RetriveInt(SettingKeys.ColorMode),
                HarmonicColorLuminosity = lightness
            };


        }

        private void AddColors(WallpaperOptions options)
        {
            // Reads options.ColorOptions, so AddColorOptions has to run first.
            options.CorePaints = new CorePaints(options.ColorOptions);
        }

        public async Task<bool> SetWallpaperAsync(Context context, string fileName, bool loadingEnabled = true, Func<bool> onComplete = null)
        {
            // A call made while another is still setting the wallpaper returns false at once; the
            // finally block clears the flag even when setting throws.
            if (_settingWallpaper)
            {
                return false;
            }
            _settingWallpaper = true;

            RefreshManager.IsHistoryRefreshNeeded = true;

            try
            {
                new WallpaperOffice().SetWallpaper(fileName);
                if (loadingEnabled)
                {
                    await UiHelper.ShowLoadingScreens(context, 1000);
                }
            }
            finally
            {
                _settingWallpaper = false;
            }

            if (!UpgradeHelper.HasUpgraded)
            {
                var count = AppSettings.RetriveInt(SettingKeys.SetCount);
                // With count 0, the first set only raises it to 1. From then on every set calls
                // onComplete, and the count goes back to 0 only when that call returns true; a
                // null callback leaves it unchanged.
                if (count >= 1)
                {
                    var hasInvoked = onComplete?.Invoke();
                    if (hasInvoked == true)
                        count = 0;
                }
                else
                {
                    count++;
                }
                AppSettings.SaveInt(SettingKeys.SetCount, count);
            }

            return true;
        }

        public bool CreateImageForEditor(bool toolsHidden, bool isColorEditEnabled, Action<string[]> PreExictuion = null)
        {
            var isSet = false;
            // A pending color refresh wins: the flag is cleared, colors are regenerated on the
            // same design, and true is returned.
            if (RefreshManager.IsColorRefreshNeeded)
            {
                RefreshManager.IsColorRefreshNeeded = false;
                CreateWallpaper(CreateType.RefreshColors, false, false, PreExictuion);
                return true;
            }
            // Otherwise a new design is created only when tools are hidden or color editing is
            // off; in any other case nothing is created and false is returned.
            if (toolsHidden || !isColorEditEnabled)
            {
                CreateWallpaper(CreateType.CreateNew, true, true, PreExictuion);
                isSet = true;
            }
            return isSet;
        }
    }
}
