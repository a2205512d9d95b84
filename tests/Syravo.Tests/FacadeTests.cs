/*
 * Calls WallpaperClient directly, with no activity, on a simulated Device with its own temporary
 * data directory. The constructor clears the static refresh flag and selects the Clean category.
 * Each creation runs asynchronously, so every CreateWallpaper call is followed by RunUntilIdle
 * before results are read from AppSettings, the PNG files under Documents and the client's events.
 * Setting goes through SetWallpaperAsync, whose history copies and ad prompts depend on
 * WallpaperHistory, HistoryLimit and HasUpgraded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android;
using SkiaSharp;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Syravo.Facade;
using Syravo.Monetization;
using Xunit;

namespace Syravo.Tests
{
    // Syravo.Facade (issue 5): creating, recolouring and setting wallpapers.
    public class FacadeTests
    {
        readonly string _data = Path.Combine(Path.GetTempPath(), "syravo-facade-" + Guid.NewGuid().ToString("N"));
        readonly Device _device;

        public FacadeTests()
        {
            _device = new Device("Syravo.Facade", _data);
            // The flag is static, and clearing it lets a later true be credited to this test's own
            // creation.
            RefreshManager.IsRefreshNeeded = false;
            AppSettings.SaveInt(SettingKeys.SelectedCategory, (int)WallpaperType.Clean);
        }

        string Personal(string name) => Path.Combine(_data, "Documents", name);

        /// <summary>
        /// The bound sets the size of the drawn image, 360 by 640 unless other values are given.
        /// </summary>
        WallpaperClient Client(int width = 360, int height = 640) =>
            new WallpaperClient(null) { WallpaperBound = new WallpaperBound { Width = width, Height = height } };

        [Fact]
        public void CreatingDrawsANewDesignAndHandsThePaletteOverBeforeCompleting()
        {
            var events = new List<string>();
            string[] palette = null;
            var client = Client();
            client.OnComplete = () => events.Add("complete");
            client.UIColorChanged += (s, e) => events.Add("colours changed");

            // The pre-execute callback receives the palette and must fire before UIColorChanged,
            // which in turn comes before OnComplete.
            client.CreateWallpaper(CreateType.Home, false, false, colors => { palette = colors; events.Add("pre-execute"); });
            _device.RunUntilIdle();

            Assert.Equal(new[] { "pre-execute", "colours changed", "complete" }, events);
            Assert.Equal(4, palette.Length);
            // Each entry is # followed by eight lowercase hex digits, such as #ff1a2b3c.
            Assert.All(palette, c => Assert.Matches("^#[0-9a-f]{8}$", c));
            // A fresh install has no saved design (0, which draws nothing): a new one was chosen.
            Assert.InRange(AppSettings.RetriveInt("CleanSubCategory"), 1, 7);
            using (var image = SKBitmap.Decode(Personal("StupWallpaper.png")))
            {
                Assert.Equal(360, image.Width);
                Assert.Equal(640, image.Height);
                Assert.True(image.Pixels.Any(p => p.Alpha != 0), "nothing was drawn");
            }
            Assert.True(RefreshManager.IsRefreshNeeded);
            // The colours the design used are those the Editor reads back.
            var used = Enumerable.Range(0, 4).Where(i => AppSettings.RetriveBool(ColorHelper.ColorKeyBuilder(i) + "-used"));
            Assert.NotEmpty(used);
            Assert.Equal(used.Select(ColorHelper.ColorKeyBuilder), client.UIColors.Select(c => c.Key));
        }

        [Fact]
        public void RecolouringKeepsTheDesignAndDrawsWithTheSavedColours()
        {
            var client = Client();
            client.CreateWallpaper(CreateType.Home, false, false);
            _device.RunUntilIdle();
            var category = AppSettings.RetriveInt("CleanCategory");
            var design = AppSettings.RetriveInt("CleanSubCategory");
            // The Editor's colour edit: keep colours on, colours edited one by one.
            AppSettings.SaveBool(SettingKeys.KeepColors, true);
            // These are four opaque colours saved as if edited one at a time, and a RefreshColors
            // creation must pass them back unchanged as the palette.
            var saved = new[] { "#ffff0000", "#ff00ff00", "#ff0000ff", "#ffffff00" };
            for (var i = 0; i < 4; i++)
                AppSettings.SaveString(ColorHelper.ColorKeyBuilder(i), saved[i]);

            string[] palette = null;
            client.CreateWallpaper(CreateType.RefreshColors, false, false, colors => palette = colors);
            _device.RunUntilIdle();

            Assert.Equal(saved, palette);
            Assert.Equal(category, AppSettings.RetriveInt("CleanCategory"));
            Assert.Equal(design, AppSettings.RetriveInt("CleanSubCategory"));
            using (var image = SKBitmap.Decode(Personal("StupWallpaper.png")))
            {
                var savedColours = saved.Select(SKColor.Parse).ToList();
                // At least one pixel must be within 8 per channel of a saved colour, so (250, 4,
                // 0) counts for #ffff0000.
                Assert.Contains(image.Pixels, p => savedColours.Any(c => Near(c, p)));
            }
        }

        [Fact]
        public void AFailedCreationCompletesWithoutAWallpaperOrARefresh()
        {
            var events = new List<string>();
            // A bound of nothing: the engine cannot draw, and the client answers null.
            var client = Client(0, 0);
            client.OnComplete = () => events.Add("complete");
            client.UIColorChanged += (s, e) => events.Add("colours changed");

            client.CreateWallpaper(CreateType.Home, false, false, colors => events.Add("pre-execute"));
            _device.RunUntilIdle();

            // A failed creation still runs the pre-execute callback and OnComplete but raises no
            // colour change.
            Assert.Equal(new[] { "pre-execute", "complete" }, events);
            Assert.False(File.Exists(Personal("StupWallpaper.png")));
            Assert.False(RefreshManager.IsRefreshNeeded);
        }

        [Fact]
        public async Task SettingMakesTheImageThePhoneWallpaperAndKeepsACopyOnlyWithHistoryOn()
        {
            var client = Client();
            client.CreateWallpaper(CreateType.Home, false, false);
            _device.RunUntilIdle();

            AppSettings.SaveBool(SettingKeys.WallpaperHistory, false);
            // a set that fails (an image that can't be read) leaves the next one possible
            await Assert.ThrowsAnyAsync<Exception>(() => client.SetWallpaperAsync(null, "Missing.png", false));
            Assert.True(await client.SetWallpaperAsync(null, "StupWallpaper.png", false));

            // Decoded pixels are compared, so the phone's file may differ in encoding but not in
            // content.
            AssertSamePixels(Personal("StupWallpaper.png"), _device.WallpaperFile);
            Assert.False(File.Exists(Personal("StupRecentlySetWallpaper")));

            AppSettings.SaveBool(SettingKeys.WallpaperHistory, true);
            Assert.True(await client.SetWallpaperAsync(null, "StupWallpaper.png", false));

            // With history on, the kept copy is byte for byte the created image.
            Assert.Equal(File.ReadAllBytes(Personal("StupWallpaper.png")), File.ReadAllBytes(Personal("StupRecentlySetWallpaper")));
        }

        [Fact]
        public async Task AnUnpaidUserIsOfferedAnInterstitialOnEverySecondSet()
        {
            var client = Client();
            client.CreateWallpaper(CreateType.Home, false, false);
            _device.RunUntilIdle();
            var asked = 0;
            // Counts each time the client asks for an ad and answers that it was shown.
            Func<bool> showAd = () => { asked++; return true; };

            var askedAfterEachSet = new List<int>();
            for (var i = 0; i < 4; i++)
            {
                await client.SetWallpaperAsync(null, "StupWallpaper.png", false, showAd);
                askedAfterEachSet.Add(asked);
            }
            // The ad is asked for after the second and fourth sets only, one prompt every second
            // set.
            Assert.Equal(new[] { 0, 1, 1, 2 }, askedAfterEachSet);

            UpgradeHelper.HasUpgraded = true;
            await client.SetWallpaperAsync(null, "StupWallpaper.png", false, showAd);
            await client.SetWallpaperAsync(null, "StupWallpaper.png", false, showAd);
            // Once the user has upgraded, two more sets add no prompt, so the count stays at 2.
            Assert.Equal(2, asked);
        }

        [Fact]
        public void HistoryKeepsNoMoreCopiesThanItsLimit()
        {
            AppSettings.SaveBool(SettingKeys.WallpaperHistory, true);
            // With a limit of 2 and four creations, only the two newest copies, Stup_Bk_2 and
            // Stup_Bk_3, remain, and the newest equals the current wallpaper.
            VariableInstances.HistoryLimit = 2;
            var client = Client(90, 160);

            for (var i = 0; i < 4; i++)
            {
                client.CreateWallpaper(CreateType.Home, false, false);
                _device.RunUntilIdle();
            }

            var copies = Directory.GetFiles(Path.Combine(_data, "Documents"), "Stup_Bk_*").Select(Path.GetFileName).OrderBy(n => n);
            Assert.Equal(new[] { "Stup_Bk_2", "Stup_Bk_3" }, copies);
            Assert.Equal(File.ReadAllBytes(Personal("StupWallpaper.png")), File.ReadAllBytes(Personal("Stup_Bk_3")));
        }

        /// <summary>
        /// Compares red, green and blue within 8 each and ignores alpha.
        /// </summary>
        static bool Near(SKColor a, SKColor b) =>
            Math.Abs(a.Red - b.Red) <= 8 && Math.Abs(a.Green - b.Green) <= 8 && Math.Abs(a.Blue - b.Blue) <= 8;

        /// <summary>
        /// Fails on size first, then on any pixel that differs, taken in order.
        /// </summary>
        static void AssertSamePixels(string expected, string actual)
        {
            using (var e = SKBitmap.Decode(expected))
            using (var a = SKBitmap.Decode(actual))
            {
                Assert.Equal(e.Width, a.Width);
                Assert.Equal(e.Height, a.Height);
                Assert.True(e.Pixels.SequenceEqual(a.Pixels), "the phone's wallpaper differs from the image");
            }
        }
    }
}
