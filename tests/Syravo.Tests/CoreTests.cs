/*
 * Exercises the libraries below the app's screens. It covers settings kept across a restart, the
 * exception log and the mail that sends it, files in personal storage, in Pictures and as numbered
 * history copies, ImageLoader with a Viewer, and ShowcaseView. Each test gets a Device over its
 * own temporary data folder, which Dispose deletes afterwards; a new Device over the same folder
 * stands for a restart. Two small activities host the views, and RunUntilIdle is called after
 * calls whose effect appears later (a dialog, an image load, a showcase reveal) before the screen
 * is checked.
 */
using System;
using System.IO;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using SkiaSharp;
using Syravo.Auxiliary;
using Syravo.Controls;
using Syravo.Core;
using Syravo.Showcase;
using Xunit;

namespace Syravo.Tests
{
    // Syravo.Core with Syravo.Auxiliary, Syravo.Controls and Syravo.Showcase (issue 2).
    public class CoreTests : IDisposable
    {
        // A plain screen to host views: Core and Showcase have no activity of their own.
        public class HostActivity : Activity
        {
            /// <summary>
            /// The button a showcase is pointed at, laid out at 300 by 150.
            /// </summary>
            public Button Target;

            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                var layout = new LinearLayout(this);
                Target = new Button(this) { Text = "Edit" };
                layout.AddView(Target, new LinearLayout.LayoutParams(300, 150));
                SetContentView(layout);
            }
        }

        // The preview screen's layout (Core's resources, with Controls' Viewer in it).
        public class ViewerHostActivity : Activity
        {
            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                // Core's preview layout holds the Viewer found by the id viewerPreview.
                SetContentView(Syravo.Core.Resource.Layout.activity_preview);
            }
        }

        readonly string _data = Path.Combine(Path.GetTempPath(), "syravo-core-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Not readonly: some tests replace it with a Device for the package under test, or for a
        /// restart, over the same folder.
        /// </summary>
        Device _device;

        public CoreTests()
        {
            _device = new Device("Syravo.Core", _data);
        }

        public void Dispose()
        {
            // Removes the whole data folder and its contents; xUnit calls Dispose after each test.
            Directory.Delete(_data, true);
        }

        string Personal(string name) => Path.Combine(_data, "Documents", name);

        /// <summary>
        /// An 8 by 8 teal PNG, giving small known bytes for the file tests.
        /// </summary>
        static byte[] Png()
        {
            using (var bitmap = new SKBitmap(8, 8))
            {
                bitmap.Erase(SKColors.Teal);
                return bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray();
            }
        }

        [Fact]
        public void SettingsAreReadBackAfterTheAppRestarts()
        {
            // 10 is the default before any history limit is saved.
            Assert.Equal(10, VariableInstances.HistoryLimit);
            AppSettings.SaveInt(SettingKeys.SelectedCategory, 4);
            AppSettings.SaveBool(SettingKeys.WallpaperHistory, true);
            AppSettings.SaveString("PaintOne", "#ff102030");
            // the history limit's ListPreference keeps a string
            AppSettings.SaveString(SettingKeys.HistoryLimit, "3");
            HowToStatus.HomeHowToShown = true;

            // A new Device over the same folder is a restart, so every value must come back from
            // storage.
            _device = new Device("Syravo.Core", _data);

            Assert.Equal(4, AppSettings.RetriveInt("SelectedCategory"));
            Assert.True(AppSettings.RetriveBool("WallpaperHistory"));
            // Read back through ColorKeyBuilder(0), so colour index 0 must build the key PaintOne.
            Assert.Equal("#ff102030", AppSettings.RetriveString(ColorHelper.ColorKeyBuilder(0), " "));
            // The ListPreference string "3" comes back as the int 3.
            Assert.Equal(3, VariableInstances.HistoryLimit);
            Assert.True(HowToStatus.HomeHowToShown);
            // Only the flag that was set changes; the editor's flag stays false.
            Assert.False(HowToStatus.EditorOpenHowToShown);
        }

        [Fact]
        public void LoggedExceptionsAreCountedAndTheLogIsMailedToSupport()
        {
            _device.Start(new Intent(Application.Context, typeof(HostActivity)));
            // Each logged exception is numbered from 0 in order, followed by a blank line and the
            // exception's text; extra info comes after another blank line.
            Logger.LogException(new InvalidOperationException("first failure"));
            Logger.LogException(new Exception("second failure"), "while saving");

            var log = File.ReadAllText(Personal("Log.txt"));
            Assert.Contains("0. \n\nSystem.InvalidOperationException: first failure", log);
            Assert.Contains("1. \n\nSystem.Exception: second failure\n\nSome important infos : while saving", log);
            Assert.Equal(2, AppSettings.RetriveInt("LogCount"));

            // With a count above zero the check shows a dialog, and button1, Android's positive
            // dialog button, starts the mail.
            LogHelper.ChekForException(_device.CurrentActivity);
            _device.RunUntilIdle();
            Assert.Contains("Exception Ache", _device.Screen());
            _device.Tap("button1");

            var mail = Assert.Single(_device.SentIntents);
            Assert.Equal(Intent.ActionSendto, mail.Action);
            var link = mail.Data.ToString();
            // The link must carry the whole log URL-encoded in its body with no raw line breaks;
            // unescaping the body gives back the log exactly.
            Assert.StartsWith("mailto:support@mail.example?subject=Syravo%20Screens%20Exception%20Log.&body=0.%20%0A%0A", link);
            Assert.DoesNotContain("\n", link);
            Assert.Equal(log, Uri.UnescapeDataString(link.Substring(link.IndexOf("&body=") + 6)));
            // A file that doesn't exist gives null from PrepareFile.
            Assert.Null(new EmailSender(_device.CurrentActivity).PrepareFile(new Java.IO.File(Personal("missing.txt"))));
            // Sending resets LogCount to 0 and empties Log.txt.
            Assert.Equal(0, AppSettings.RetriveInt("LogCount"));
            Assert.Equal("", File.ReadAllText(Personal("Log.txt")));
        }

        [Fact]
        public void FilesLiveInTheAppFolderAndAreSavedToPictures()
        {
            var helper = new FileHelper();
            var png = Png();
            // SaveFile writes the bytes unchanged to Documents, and CheckFile then reports the
            // file exists.
            helper.SaveFile("StupWallpaper.png", png);

            Assert.Equal(png, File.ReadAllBytes(Personal("StupWallpaper.png")));
            Assert.True(helper.CheckFile("StupWallpaper.png"));

            // Saving twice keeps both copies under Pictures/Syravo, numbered 0 then 1 in the name;
            // the rest of each name is not checked.
            helper.SaveFileToStorage("StupWallpaper.png");
            helper.SaveFileToStorage("StupWallpaper.png");

            var saved = Directory.GetFiles(Path.Combine(_data, "sdcard", "Pictures", "Syravo")).Select(Path.GetFileName).OrderBy(n => n).ToList();
            Assert.Equal(2, saved.Count);
            Assert.StartsWith("Stuppipaper_0_", saved[0]);
            Assert.StartsWith("Stuppipaper_1_", saved[1]);
        }

        [Fact]
        public void KeepHistoryKeepsNoMoreCopiesThanTheLimit()
        {
            var helper = new FileHelper();
            helper.SaveFile("StupWallpaper.png", Png());
            VariableInstances.HistoryLimit = 3;

            // Copies are numbered from 0 up by call: five calls make Stup_Bk_0 to Stup_Bk_4, and
            // with a limit of 3 the two oldest, 0 and 1, are gone.
            for (int i = 0; i < 5; i++)
                helper.KeepHistory();

            var kept = Directory.GetFiles(Path.Combine(_data, "Documents"), "Stup_Bk_*").Select(Path.GetFileName).OrderBy(n => n);
            Assert.Equal(new[] { "Stup_Bk_2", "Stup_Bk_3", "Stup_Bk_4" }, kept);
        }

        [Fact]
        public void LoweringTheLimitThenSyncingTrimsTheOldestCopies()
        {
            var helper = new FileHelper();
            helper.SaveFile("StupWallpaper.png", Png());
            // Under the default limit of 10, all four copies (0 to 3) stay; after the limit is
            // lowered to 2, SyncHistory deletes the oldest two and keeps 2 and 3.
            for (int i = 0; i < 4; i++)
                helper.KeepHistory();

            VariableInstances.HistoryLimit = 2;
            SyncHelper.SyncHistory();

            var kept = Directory.GetFiles(Path.Combine(_data, "Documents"), "Stup_Bk_*").Select(Path.GetFileName).OrderBy(n => n);
            Assert.Equal(new[] { "Stup_Bk_2", "Stup_Bk_3" }, kept);
        }

        [Fact]
        public void ImageLoaderShowsAnImageFileInAViewerFromXml()
        {
            _device = new Device("Syravo.Controls", _data);
            new FileHelper().SaveFile("StupWallpaper.png", Png());
            _device.Start(new Intent(Application.Context, typeof(ViewerHostActivity)));
            var viewer = (Viewer)_device.Find("viewerPreview");
            bool loaded = false;

            // The callback runs once the image is loaded, which RunUntilIdle lets finish; the
            // screen dump then shows the viewer with the file.
            ImageLoader.Load(_device.CurrentActivity, viewer, "StupWallpaper.png", true, () => loaded = true);
            _device.RunUntilIdle();

            Assert.True(loaded);
            Assert.Contains("#viewerPreview image=Documents/StupWallpaper.png", _device.Screen());
            // clickAction="other" in the layout: this viewer does not open a preview
            Assert.Equal(Viewer.ClickAction.other, viewer.InterActionMode);
            // A viewer set to other is also not clickable.
            Assert.False(viewer.Clickable);
        }

        [Fact]
        public void AShowcaseShowsOverAViewAndTheOkButtonDismissesIt()
        {
            _device = new Device("Syravo.Showcase", _data);
            _device.Start(new Intent(Application.Context, typeof(HostActivity)));
            var target = ((HostActivity)_device.CurrentActivity).Target;
            bool dismissed = false;
            // Texts and colour are set before Show, and Dismissed is subscribed before Show too,
            // so the flag catches the dismissal.
            var showcase = new ShowcaseView(_device.CurrentActivity, target)
            {
                Title = "Edit your wallpaper",
                Description = "Tap here to change it.",
                Color = new Android.Graphics.Color(0, 96, 100, 230),
                RevealDuration = 300
            };
            showcase.Dismissed += (s, e) => dismissed = true;

            showcase.Show();
            _device.RunUntilIdle();

            // The dump names the ShowcaseView and quotes its texts.
            var screen = _device.Screen();
            Assert.Contains("ShowcaseView", screen);
            Assert.Contains("\"Edit your wallpaper\"", screen);
            Assert.Contains("\"Tap here to change it.\"", screen);

            // The OK button raises Dismissed and removes the view from the screen.
            _device.Tap("showcase_ok_button");

            Assert.True(dismissed);
            Assert.DoesNotContain("ShowcaseView", _device.Screen());
        }
    }
}
