/*
 * Drives EditorActivity on a simulated Device whose data lives in a fresh temporary directory for
 * each test instance. The constructor saves a 360 by 640 wallpaper size, starts the editor and
 * taps Next once, so every test begins with a drawn StupWallpaper.png whose bytes it can compare
 * before and after a tap. Dispose hides the editor again. State is checked through AppSettings
 * keys, the PNG on disk and the Device's text dump of the screen.
 */
using System;
using System.IO;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Syravo.Core;
using Syravo.Editor;
using Xunit;

namespace Syravo.Tests
{
    // Syravo.Editor (issue 9): categories, their options, new designs, colours and colour modes.
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// The Guid in format N is 32 hex digits with no hyphens, so each instance writes to its
        /// own directory and no image carries over between tests.
        /// </summary>
        readonly string _data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "syravo-editor-" + Guid.NewGuid().ToString("N"));
        readonly Device _device;

        public EditorTests()
        {
            _device = new Device("Syravo.Editor", _data);
            // What the app's start saves before Home offers the editor: the wallpaper's size.
            AppSettings.SaveInt(SettingKeys.Width, 360);
            AppSettings.SaveInt(SettingKeys.Height, 640);
            _device.Start(new Intent(Application.Context, typeof(EditorActivity)));
            // This first Next gives every test a drawn wallpaper to compare against.
            _device.Tap("editor_tools_next");
        }

        public void Dispose()
        {
            _device.Tap("hide_editor_button");
        }

        string Wallpaper => System.IO.Path.Combine(_data, "Documents", "StupWallpaper.png");

        byte[] Image() => File.ReadAllBytes(Wallpaper);

        string Screen() => _device.Screen();

        [Fact]
        public void PickingACategorySavesItAndDrawsANewWallpaperOfIt()
        {
            var before = Image();

            // The category list is tapped at the position equal to the enum's numeric value.
            _device.Tap("category_rv", (int)WallpaperType.Material);

            Assert.Equal((int)WallpaperType.Material, AppSettings.RetriveInt(SettingKeys.SelectedCategory));
            // Comparing the whole PNG bytes shows that a new image was written.
            Assert.NotEqual(before, Image());
            Assert.Contains("Viewer #editorPreview image=Documents/StupWallpaper.png", Screen());
            // The category's options panel is open.
            Assert.Contains("\"Material\"", Screen());
            Assert.NotNull(_device.Find("ksd_cell"));
        }

        [Fact]
        public void APremiumCategoryWithNoCoinsOpensTheNoCoinsDialogAndChangesNothing()
        {
            var before = Image();

            _device.Tap("category_rv", (int)WallpaperType.Nature);

            Assert.NotNull(_device.Find("view_add_section"));
            // The selection stays Exotic, the category in use after the constructor's start, so
            // the premium pick was not saved.
            Assert.Equal((int)WallpaperType.Exotic, AppSettings.RetriveInt(SettingKeys.SelectedCategory));
            Assert.Equal(before, Image());
            Assert.Null(_device.Find("ksd_cell"));
        }

        [Fact]
        public void KeepSameDesignIsReadByTheNextCreations()
        {
            _device.Tap("category_rv", (int)WallpaperType.Exotic);
            _device.Tap("ksd_cell");
            Assert.True(AppSettings.RetriveBool("ExoticLoveDesign"));
            // Category and subcategory together name the design, and the tuple compares both
            // values.
            var design = (AppSettings.RetriveInt("ExoticCategory"), AppSettings.RetriveInt("ExoticSubCategory"));

            // Each of three Next taps must write a new image while the saved design stays the
            // same.
            for (int i = 0; i < 3; i++)
            {
                var before = Image();
                _device.Tap("editor_tools_next");
                Assert.NotEqual(before, Image());
                Assert.Equal(design, (AppSettings.RetriveInt("ExoticCategory"), AppSettings.RetriveInt("ExoticSubCategory")));
            }

            // a tap on the cell's switch itself turns it off again
            _device.Tap("ksd_cell", 1);
            Assert.False(AppSettings.RetriveBool("ExoticLoveDesign"));
        }

        [Fact]
        public void NextAndTheFloatingButtonWhileTheToolsAreHiddenDrawNewDesigns()
        {
            var first = Image();
            _device.Tap("editor_tools_next");
            var second = Image();
            Assert.NotEqual(first, second);

            // Tapping the preview hides the tools panel and shows the floating Next button, and a
            // second tap reverses both.
            _device.Tap("editorPreview");
            Assert.Null(_device.Find("editor_content"));
            _device.Tap("fab_next_button");
            Assert.NotEqual(second, Image());

            _device.Tap("editorPreview");
            Assert.NotNull(_device.Find("editor_tools_next"));
            Assert.Null(_device.Find("fab_next_button"));
        }

        [Fact]
        public void AnEditedColourIsDrawnIntoTheSameDesignOnRefresh()
        {
            var category = AppSettings.RetriveInt(SettingKeys.SelectedCategory);
            _device.Tap("editor_tools_color");
            // With keep colours on, the refresh below is expected to reuse the saved colours
            // rather than draw a new palette.
            _device.Tap("keep_colors");
            Assert.True(AppSettings.RetriveBool(SettingKeys.KeepColors));
            _device.Tap("color_edit_button");
            // This is the settings key of the first editable colour, read once the colour edit
            // panel is open.
            var key = EditorActivity.WallpaperClient.UIColors[0].Key;
            var design = (AppSettings.RetriveInt("ExoticCategory"), AppSettings.RetriveInt("ExoticSubCategory"));
            var before = Image();

            _device.Tap("editor_color_picker");
            // This is what the picker saved under that key, or null if nothing was saved.
            var picked = AppSettings.RetriveString(key, null);
            _device.Tap("editor_tools_next");

            Assert.NotEqual(before, Image());
            Assert.Equal(design, (AppSettings.RetriveInt("ExoticCategory"), AppSettings.RetriveInt("ExoticSubCategory")));
            Assert.Equal(picked, AppSettings.RetriveString(key, null));
            // The client's in-memory colour, as a hex string, must match the saved one.
            Assert.Equal(picked, EditorActivity.WallpaperClient.UIColors[0].Color.ToHexString());
            Assert.Equal(category, AppSettings.RetriveInt(SettingKeys.SelectedCategory));
        }

        [Fact]
        public void AHarmonicDarkColourModeIsSavedAndUsedByTheNextCreation()
        {
            _device.Tap("editor_tools_color");
            _device.Tap("color_config_button");
            // The lightness choice appears only once harmonic mode is selected.
            Assert.Null(_device.Find("lightnessSelection"));
            _device.Tap("radio_color_mode_harmonic");
            _device.Tap("lightnessSelection", (int)Luminosity.Dark);
            Assert.Equal((int)ColorMode.Harmonic, AppSettings.RetriveInt(SettingKeys.ColorMode));
            Assert.Equal((int)Luminosity.Dark, AppSettings.RetriveInt(SettingKeys.ColorLightness));

            _device.Tap("editor_tools_next");

            var hsv = new float[3];
            // Keys 0 to 3 are the four palette colours. ColorToHSV fills hue, saturation and
            // value, and each value must lie between 0.19 and 0.46, so #ff404040 (value 64/255,
            // about 0.25) passes while #ff808080 (about 0.50) fails.
            foreach (var key in Enumerable.Range(0, 4).Select(ColorHelper.ColorKeyBuilder))
            {
                Color.ColorToHSV(Color.ParseColor(AppSettings.RetriveString(key, null)), hsv);
                Assert.InRange(hsv[2], 0.19f, 0.46f);
            }
        }
    }
}
