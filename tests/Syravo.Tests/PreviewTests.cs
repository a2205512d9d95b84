/*
 * Tests for the full-screen preview. Each test gets a fresh simulated device in its own temporary
 * folder and creates a home wallpaper image. It then starts a ViewerActivity that shows the image
 * and opens the preview from that viewer. Each test taps one of the set, download, share or back
 * actions. It checks the outcome in the device's files, the intents it sent, its screen text or
 * its current activity. The constructor resets shared static state before anything runs, so no
 * test depends on another having run first.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using SkiaSharp;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Syravo.Controls;
using Syravo.Core;
using Syravo.Facade;
using Syravo.Preview;
using Xunit;

namespace Syravo.Tests
{
    // Syravo.Preview (issue 6): the full-screen preview opened from a Viewer, with set, download, share and back.
    public class PreviewTests
    {
        // The screen that opens the preview, as Home does: a Viewer showing the current wallpaper.
        public class ViewerActivity : Activity
        {
            /// <summary>
            /// Public so OpenPreview can hand this same Viewer to PreviewHelper as the view the
            /// preview opens from.
            /// </summary>
            public Viewer Viewer;

            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                Viewer = new Viewer(this) { ImageName = "StupWallpaper.png" };
                SetContentView(Viewer);
                // Loading here gives the Viewer a drawable before the preview is opened from it;
                // the constructor has already written the file, so the load finds it.
                ImageLoader.Load(this, Viewer, "StupWallpaper.png", false);
            }
        }

        /// <summary>
        /// A unique folder per test instance, so one test's files never reach another's assertions;
        /// format "N" gives 32 hex digits with no hyphens.
        /// </summary>
        readonly string _data = Path.Combine(Path.GetTempPath(), "syravo-preview-" + Guid.NewGuid().ToString("N"));
        readonly Device _device;

        public PreviewTests()
        {
            _device = new Device("Syravo.Preview", _data);
            // Cleared so that the Set test's later check of this static flag proves the tap raised
            // it, not an earlier test.
            VariableInstances.CurrentlySetChanged = false;
            AppSettings.SaveInt(SettingKeys.SelectedCategory, (int)WallpaperType.Clean);
            new WallpaperClient(null) { WallpaperBound = new WallpaperBound { Width = 360, Height = 640 } }
                .CreateWallpaper(CreateType.Home, false, false);
            // Running the device until idle lets the wallpaper creation finish writing its file
            // before ViewerActivity starts and loads it.
            _device.RunUntilIdle();
            _device.Start(new Intent(Application.Context, typeof(ViewerActivity)));
        }

        string Image => Path.Combine(_data, "Documents", "StupWallpaper.png");

        void OpenPreview()
        {
            // The cast holds because the constructor's last step started ViewerActivity and
            // nothing has replaced it yet.
            var opener = (ViewerActivity)_device.CurrentActivity;
            PreviewHelper.OpenPreview(new PreviewHelper.RequestOptions
            {
                Activity = opener,
                RequstingActivity = ActivityType.MainHome,
                SharedTransitionDuration = 250,
                Viewer = opener.Viewer
            });
            // Waiting for idle lets the 250 ms shared transition and the new activity's start
            // finish before the tests look up its views.
            _device.RunUntilIdle();
        }

        [Fact]
        public void OpeningFromAViewerShowsItsImageFullScreen()
        {
            OpenPreview();

            Assert.IsType<PreviewActivity>(_device.CurrentActivity);
            var preview = (Viewer)_device.Find("viewerPreview");
            // A non-null drawable shows the preview received the opener's image rather than an
            // empty view.
            Assert.NotNull(preview.Drawable);
            foreach (var action in new[] { "viewerSet", "viewerDownload", "viewerShare", "viewerTitleBack" })
                Assert.NotNull(_device.Find(action));
        }

        [Fact]
        public void SetMakesTheImageThePhoneWallpaperAndTellsHistory()
        {
            OpenPreview();

            _device.Tap("viewerSet");

            // Decoded pixels are compared rather than file bytes, so a wallpaper file encoded
            // differently from the source PNG still passes if the image matches.
            using (var expected = SKBitmap.Decode(Image))
            using (var wallpaper = SKBitmap.Decode(_device.WallpaperFile))
                Assert.True(expected.Pixels.SequenceEqual(wallpaper.Pixels), "the phone's wallpaper differs from the image");
            Assert.True(VariableInstances.CurrentlySetChanged);
        }

        [Fact]
        public void DownloadWithThePermissionAllowedSavesTheImageIntoPictures()
        {
            OpenPreview();

            _device.Tap("viewerDownload");

            // GetFiles throws when the folder is missing, so a download that never created it
            // fails here before the count check.
            var saved = Directory.GetFiles(Path.Combine(_data, "sdcard", "Pictures", "Syravo"));
            Assert.Single(saved);
            Assert.Equal(File.ReadAllBytes(Image), File.ReadAllBytes(saved[0]));
        }

        [Fact]
        public void DownloadWithThePermissionDeniedSavesNothingAndSaysWhy()
        {
            OpenPreview();
            // Set only after opening, so that only the download's permission request is refused.
            _device.DeniesPermissions = true;

            _device.Tap("viewerDownload");

            // The folder not existing at all shows the refused download created nothing, not even
            // an empty directory.
            Assert.False(Directory.Exists(Path.Combine(_data, "sdcard", "Pictures", "Syravo")));
            Assert.Contains("Sorry we cannot download wallpaper as permission is denaied", _device.Screen());

            // Asked again after a refusal, the screen first says what the permission is for.
            _device.Tap("viewerDownload");

            Assert.Contains("This permission is needed to download wallpaper to your gallery", _device.Screen());
            Assert.False(Directory.Exists(Path.Combine(_data, "sdcard", "Pictures", "Syravo")));
        }

        [Fact]
        public void ShareHandsTheImageAndTheTextToTheChooser()
        {
            OpenPreview();

            _device.Tap("viewerShare");

            // Exactly one intent must go out: the chooser wrapping the actual send.
            var sent = Assert.Single(_device.SentIntents);
            Assert.Equal("android.intent.action.CHOOSER", sent.Action);
            // The device lists the chooser's inner intent on one screen line starting with "sent:
            // "; Single fails if there are none or several.
            var line = _device.Screen().Split('\n').Single(l => l.StartsWith("sent: "));
            Assert.Contains("-> " + Intent.ActionSend + " image/png", line);
            Assert.Contains("text=\"Created by #SyravoScreens app for #Android\"", line);
            var stream = Regex.Match(line, "stream=\"file://([^\"]+)\"").Groups[1].Value;
            Assert.Equal(File.ReadAllBytes(Image), File.ReadAllBytes(stream));
        }

        [Fact]
        public void BackReturnsToTheScreenThatOpenedIt()
        {
            OpenPreview();

            _device.Tap("viewerTitleBack");

            Assert.IsType<ViewerActivity>(_device.CurrentActivity);
        }
    }
}
