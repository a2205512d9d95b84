/*
 * Drives the Syravo app end to end through a simulated phone. Each test builds a Device over its
 * own temporary data folder, then taps, opens menus and presses Back by view id. It checks the
 * current activity, the text dump from Screen(), the settings and the wallpaper PNG under
 * Documents. A new Device over the same folder acts as a restart, so what one launch saves (intro
 * done, coins, version, tutorial flags) is what the next launch reads. Static flags such as
 * HowToStatus and UpgradeHelper.HasUpgraded are set directly between launches to skip or change
 * what the app shows.
 */
using System;
using System.IO;
using System.Linq;
using Android;
using SkiaSharp;
using Syravo.Auxiliary;
using Syravo.Controls;
using Syravo.Core;
using Syravo.Intro;
using Syravo.Monetization;
using Xunit;

namespace Syravo.Tests
{
    // The app (issue 10): the start, Home, and the developer's sample app, driven through the phone.
    public class AppTests
    {
        /// <summary>
        /// One folder per test: xUnit makes a new instance of the class for each test, and the Guid
        /// keeps them apart, so no launch sees another test's intro state, coins or wallpaper.
        /// </summary>
        readonly string _data = Path.Combine(Path.GetTempPath(), "syravo-app-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Path of a file in the app's personal storage, the Documents folder inside the data
        /// folder, where the app writes its wallpaper as StupWallpaper.png.
        /// </summary>
        string Personal(string file) => Path.Combine(_data, "Documents", file);

        /// <summary>
        /// Every call starts a fresh Device on the same data folder, so calling it twice in one
        /// test is a restart.
        /// </summary>
        Device Launch()
        {
            var device = new Device("Syravo", _data);
            device.Start();
            return device;
        }

        // A user who has been through the intro and the tutorial, at Home.
        Device AtHome()
        {
            // Finishing the intro on a first launch marks it done and draws the first wallpaper.
            // The Home tutorial flag is then set before the second launch, so Home opens without
            // its showcases over the views the tests tap.
            Launch().Tap("onboard_skip");
            HowToStatus.HomeHowToShown = true;
            var device = Launch();
            Assert.IsType<HomeActivity>(device.CurrentActivity);
            return device;
        }

        /// <summary>
        /// On a first launch the intro shows, 100 coins are granted before any tap, and no
        /// wallpaper exists yet. The intro's button both draws a 1080 by 1920 wallpaper and moves
        /// to Home. More than one distinct pixel colour rules out a blank fill, and the image=
        /// entry shows that Home's preview loaded the file.
        /// </summary>
        [Fact]
        public void TheFirstLaunchGivesCoinsAndTheIntroWhoseButtonDrawsTheFirstWallpaperAndOpensHome()
        {
            var device = Launch();

            Assert.IsType<IntroActivity>(device.CurrentActivity);
            Assert.Equal(100, CoinHelper.TotalCoins);
            Assert.False(File.Exists(Personal("StupWallpaper.png")));

            device.Tap("onboard_skip");

            Assert.IsType<HomeActivity>(device.CurrentActivity);
            using (var wallpaper = SKBitmap.Decode(Personal("StupWallpaper.png")))
            {
                Assert.Equal(1080, wallpaper.Width);
                Assert.Equal(1920, wallpaper.Height);
                Assert.True(wallpaper.Pixels.Distinct().Count() > 1);
            }
            Assert.Contains("image=Documents/StupWallpaper.png", device.Screen());
        }

        /// <summary>
        /// The coins stay at 100 on the second launch, so the grant happens on the first launch
        /// alone; the intro is skipped because the first launch finished it.
        /// </summary>
        [Fact]
        public void TheNextLaunchOpensHomeWithoutTheIntroOrMoreCoins()
        {
            Launch().Tap("onboard_skip");

            var device = Launch();

            Assert.IsType<HomeActivity>(device.CurrentActivity);
            Assert.Equal(100, CoinHelper.TotalCoins);
        }

        [Fact]
        public void ANewVersionShowsTheChangeLogThenHome()
        {
            Launch().Tap("onboard_skip");
            // Storing a version just below the current one makes the next launch look like an
            // update, e.g. current 12 stored as 11. The intro then shows a change log page, then a
            // page with the first new feature's title, then Home. Afterwards the stored version
            // equals the current one, so a further launch goes straight to Home.
            AppSettings.SaveInt(SettingKeys.ApplicationVersion, VersionInfo.CurrentVersion.Version - 1);

            var device = Launch();

            Assert.IsType<IntroActivity>(device.CurrentActivity);
            Assert.Contains("\"Change log\"", device.Screen());
            device.Tap("onboard_skip");
            Assert.Contains(VersionInfo.CurrentVersion.NewFeatures[0].Title, device.Screen());
            device.Tap("onboard_skip");

            Assert.IsType<HomeActivity>(device.CurrentActivity);
            Assert.Equal(VersionInfo.CurrentVersion.Version, AppSettings.RetriveInt(SettingKeys.ApplicationVersion));
            Assert.IsType<HomeActivity>(Launch().CurrentActivity);
        }

        [Fact]
        public void CreateDrawsANewWallpaperAndReloadsThePreview()
        {
            var device = AtHome();
            var before = File.ReadAllBytes(Personal("StupWallpaper.png"));
            var preview = (Viewer)device.Find("ivHomePreview");
            var shown = preview.Drawable;

            // Creating redraws the file in place: its bytes change, Home swaps the preview's
            // drawable for a new object, and no progress bar view is left once the tap returns.
            device.Tap("fabCreateWallpaper");

            Assert.NotEqual(before, File.ReadAllBytes(Personal("StupWallpaper.png")));
            Assert.NotSame(shown, preview.Drawable);
            Assert.Null(device.Find("_progresBar"));
        }

        [Fact]
        public void ReturningFromTheEditorReloadsThePreviewWhenTheWallpaperChanged()
        {
            var device = AtHome();
            // The editor's own tutorial is marked shown so its showcases don't take the taps
            // below.
            HowToStatus.EditorOpenHowToShown = true;
            var preview = (Viewer)device.Find("ivHomePreview");
            var shown = preview.Drawable;

            // Leaving the editor without a change keeps the very same drawable; Home loads a new
            // one only after editor_tools_next has run in the editor.
            device.Menu("action_editWallpaper");
            device.Back();
            Assert.IsType<HomeActivity>(device.CurrentActivity);
            Assert.Same(shown, preview.Drawable);

            device.Menu("action_editWallpaper");
            device.Tap("editor_tools_next");
            device.Back();
            Assert.IsType<HomeActivity>(device.CurrentActivity);
            Assert.NotSame(shown, preview.Drawable);
        }

        [Fact]
        public void SetMakesThePhoneWallpaperAndAnUnpaidUserGetsAnInterstitialOnTheSecondSet()
        {
            var device = AtHome();

            // Set copies the created wallpaper to the phone's wallpaper pixel for pixel and counts
            // sets in SetCount. The first set (count 1) shows no ad; the second shows an
            // interstitial and puts the count back to 0.
            device.Menu("action_setWalpaper");

            using (var wallpaper = SKBitmap.Decode(device.WallpaperFile))
            using (var created = SKBitmap.Decode(Personal("StupWallpaper.png")))
                Assert.Equal(created.Pixels, wallpaper.Pixels);
            Assert.Equal(1, AppSettings.RetriveInt(SettingKeys.SetCount));

            Assert.DoesNotContain("interstitial:", device.Screen());

            device.Menu("action_setWalpaper");

            Assert.Equal(0, AppSettings.RetriveInt(SettingKeys.SetCount));
            Assert.Contains("interstitial: ", device.Screen());
        }

        [Fact]
        public void TheEditorsColourTutorialHoldsTheToolsAndClosesEachStepOnWhatItHighlights()
        {
            var device = AtHome();
            device.Menu("action_editWallpaper");
            // Three OKs close the editor's opening showcases; tapping the colour tool then starts
            // the colour tutorial.
            for (int i = 0; i < 3; i++)
                device.Tap("showcase_ok_button");
            device.Tap("editor_tools_color");
            var before = File.ReadAllBytes(Personal("StupWallpaper.png"));

            // While that tutorial is up, the tools are held: a tap on editor_tools_next leaves the
            // wallpaper file byte for byte the same.
            device.Tap("editor_tools_next");
            Assert.Equal(before, File.ReadAllBytes(Personal("StupWallpaper.png")));

            // Each step's title must be on screen before the view it highlights is tapped, and
            // tapping that view closes the step. The colour list is tapped at item 1. The last
            // step's Refresh changes the wallpaper, and three Back presses return to Home.
            foreach (var (title, target) in new[] { ("Save Current Colors", "keep_colors"), ("Open color editor", "color_edit_button"),
                ("Select a color", "colors_rv"), ("Pick a color", "editor_color_picker"), ("Refresh colors", "editor_tools_next") })
            {
                Assert.Contains("\"" + title + "\"", device.Screen());
                if (target == "colors_rv")
                    device.Tap(target, 1);
                else
                    device.Tap(target);
            }

            Assert.True(HowToStatus.ColorHowToShown);
            Assert.Null(device.Find("showcase_title_text"));
            Assert.NotEqual(before, File.ReadAllBytes(Personal("StupWallpaper.png")));
            for (int i = 0; i < 3; i++)
                device.Back();
            Assert.IsType<HomeActivity>(device.CurrentActivity);
        }

        [Fact]
        public void HomeDrawsTheNextWallpaperAtTheWidthThatSettingsChanged()
        {
            var device = AtHome();

            // The first pass turns WideWallpaper on and expects the display width plus 100; the
            // second turns it off again. Leaving settings makes Home draw a new wallpaper at that
            // width, e.g. 1180 then 1080 on a 1080-pixel-wide display.
            foreach (var width in new[] { new DisplayInfo().GetWidth() + 100, new DisplayInfo().GetWidth() })
            {
                device.Menu("action_settings");
                device.Tap("WideWallpaper");
                device.Back();

                Assert.IsType<HomeActivity>(device.CurrentActivity);
                using (var wallpaper = SKBitmap.Decode(Personal("StupWallpaper.png")))
                    Assert.Equal(width, wallpaper.Width);
            }
        }

        [Fact]
        public void LongPressingThePreviewOpensItFullScreenAndBackReturnsHome()
        {
            var device = AtHome();

            // A long press, not a tap, opens the full-screen preview.
            device.LongTap("ivHomePreview");
            Assert.IsType<Syravo.Preview.PreviewActivity>(device.CurrentActivity);
            device.Back();

            Assert.IsType<HomeActivity>(device.CurrentActivity);
        }

        [Fact]
        public void TheUpgradeMenuItemIsHiddenOnceUpgraded()
        {
            // Screen() lists menu items by id with a leading #. After the flag is set, the next
            // plain launch lands at Home, since the intro is done, and the upgrade item is gone.
            Assert.Contains("#action_upgrade", AtHome().Screen());

            UpgradeHelper.HasUpgraded = true;

            Assert.DoesNotContain("#action_upgrade", Launch().Screen());
        }

        [Fact]
        public void TheTutorialShowsItsFourShowcasesHoldingBackThenNeverAgain()
        {
            var device = Launch();
            device.Tap("onboard_skip");

            // The four Home showcases come in this order. Back while one is up stays on Home
            // instead of leaving, and OK moves to the next. Once all four are done the flag is
            // saved, Back leaves the app (no current activity), and a later launch shows none.
            foreach (var title in new[] { HomeTutStrings.CreateTutTitle, HomeTutStrings.EditTutTitle, HomeTutStrings.SetTutTitle, HomeTutStrings.PrevTutTitle })
            {
                Assert.Contains(title, device.Screen());
                device.Back();
                Assert.IsType<HomeActivity>(device.CurrentActivity);
                device.Tap("showcase_ok_button");
            }

            Assert.True(HowToStatus.HomeHowToShown);
            Assert.Null(device.Find("showcase_ok_button"));
            device.Back();
            Assert.Null(device.CurrentActivity);

            Assert.Null(Launch().Find("showcase_ok_button"));
        }

        [Fact]
        public void TheSampleAppDrawsTheChosenCategory()
        {
            // The sample app is its own package, Syravo.Test, over the same data folder; createBtn
            // draws a wallpaper from the category typed into input_txt_cat.
            var device = new Device("Syravo.Test", _data);
            device.Start();

            device.Type("input_txt_cat", "6");
            device.Tap("sw_same_des");
            device.Tap("createBtn");

            // The typed text is stored as the integer setting SelectedCategory.
            Assert.Equal(6, AppSettings.RetriveInt(SettingKeys.SelectedCategory));
            Assert.NotEqual(0, AppSettings.RetriveInt("LowpolySubCategory"));
            using (var wallpaper = SKBitmap.Decode(Personal("StupWallpaper.png")))
                Assert.True(wallpaper.Pixels.Distinct().Count() > 1);
            Assert.Contains("image=Documents/StupWallpaper.png", device.Screen());
        }
    }
}
