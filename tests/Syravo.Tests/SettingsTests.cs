/*
 * Tests for the settings screen and its coins and about pages. Each test opens the screen on a
 * fresh simulated device in a unique temporary folder and taps preferences. It then checks the
 * result where the rest of the app reads it: files under Documents, static settings, the wallpaper
 * file, a row's summary text or the intents sent to other apps. Static state is reset in the
 * constructor and again in Dispose, so test order has no effect: the ad load error, the ad-reward
 * instance and the refresh flag. The coupon tests keep a CouponServer, built from a coupons file,
 * alive only inside their using block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Android;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Core;
using Syravo.Facade;
using Syravo.Monetization;
using Syravo.Settings;
using Xunit;

namespace Syravo.Tests
{
    // Syravo.Settings (issue 8): the settings screen, its coins and about pages, read where the app reads them.
    public class SettingsTests : IDisposable
    {
        readonly string _data = Path.Combine(Path.GetTempPath(), "syravo-settings-" + Guid.NewGuid().ToString("N"));
        readonly Device _device;

        public SettingsTests()
        {
            // Clears any ad load error a previous test left, so the coins page can load an ad
            // unless a test wants otherwise.
            MobileAds.LoadError = null;
            VideoMoney.Instance = null;
            _device = new Device("Syravo.Settings", _data);
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, so these statics are back to their defaults
            // before the next test class instance runs.
            VideoMoney.Instance = null;
            RefreshManager.IsCreateNeeded = false;
        }

        string Documents => Path.Combine(_data, "Documents");

        void OpenSettings()
        {
            // Each call starts a new SettingsActivity, so a test can reopen the screen after
            // changing state, as the coins test does after upgrading.
            _device.Start(new Intent(Application.Context, typeof(SettingsActivity)));
        }

        // The summary line of a preference's row.
        string Summary(string key)
        {
            // Expects the row to be a ViewGroup whose second child, index 1, is the summary
            // TextView; any other layout throws an InvalidCastException here.
            return ((TextView)((ViewGroup)_device.Find(key)).GetChildAt(1)).Text;
        }

        [Fact]
        public void HistoryTurnedOffKeepsNoCopyOfTheSetWallpaper()
        {
            // A real, decodable 4x4 PNG is written first so SetWallpaper has an image to apply.
            File.WriteAllBytes(Path.Combine(Documents, "StupWallpaper.png"), PngBytes());
            OpenSettings();

            _device.Tap("WallpaperHistory");
            new WallpaperOffice().SetWallpaper("StupWallpaper.png");

            Assert.True(File.Exists(_device.WallpaperFile));
            Assert.False(File.Exists(Path.Combine(Documents, "StupRecentlySetWallpaper")));
        }

        [Fact]
        public void AHistoryLimitTrimsTheKeptHistoryOnLeavingAndStaysAfterARestart()
        {
            // Twelve history files, Stup_Bk_0 to Stup_Bk_11, with the stored count matching them.
            for (int i = 0; i < 12; i++)
                File.WriteAllText(Path.Combine(Documents, "Stup_Bk_" + i), "");
            AppSettings.SaveInt("HistoryCount", 12);
            OpenSettings();

            _device.Tap("HistoryLimit");
            // Picks the first entry of the list dialog; the assertions below expect that choice to
            // keep five.
            _device.Tap("select_dialog_listview", 0);
            // Leaving the screen is the point at which trimming is checked, not the moment of
            // choosing.
            _device.Back();

            // The names are sorted as strings, so the five newest, 7 to 11, come out as 10, 11, 7,
            // 8, 9, as the expected array lists them.
            var kept = Directory.GetFiles(Documents, "Stup_Bk_*").Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.Equal(new[] { "Stup_Bk_10", "Stup_Bk_11", "Stup_Bk_7", "Stup_Bk_8", "Stup_Bk_9" }, kept);
            Assert.Equal(5, VariableInstances.HistoryLimit);
        }

        [Fact]
        public void WideWallpaperGivesTheNextCreationsAWiderBound()
        {
            OpenSettings();

            _device.Tap("WideWallpaper");

            // The first tap widens the bound by 100 pixels over the display width; the second tap
            // restores the plain width.
            Assert.Equal(new DisplayInfo().GetWidth() + 100, DimensionInfo.GetDimension().Width);
            _device.Tap("WideWallpaper");
            Assert.Equal(new DisplayInfo().GetWidth(), DimensionInfo.GetDimension().Width);
        }

        [Fact]
        public void TheCoinsPageShowsTheBalanceAndIsHiddenOnceUpgraded()
        {
            CoinHelper.AddCoins(30);
            OpenSettings();

            _device.Tap("coins");

            Assert.Equal("30", Summary("coin_balance"));
            // With 30 coins already held, the page loads no ad, so the button stays disabled.
            Assert.False(_device.Find("watch_ad").Enabled, "no ad is loaded while coins are plenty");
            _device.Back();
            // The first Back leaves the coins page and the second leaves settings, before
            // reopening as an upgraded user.
            _device.Back();
            UpgradeHelper.HasUpgraded = true;
            OpenSettings();
            Assert.Null(_device.Find("coins"));
        }

        [Fact]
        public void WatchingAnAdOnTheCoinsPagePaysItsReward()
        {
            OpenSettings();
            _device.Tap("coins");
            // A fresh device starts with no coins, so the ad is loaded and the button enabled.
            Assert.True(_device.Find("watch_ad").Enabled);

            _device.Tap("watch_ad");

            // The reward is 10 on a zero balance; once paid, the button is disabled again as in
            // the plenty-of-coins case.
            Assert.Equal(10, CoinHelper.TotalCoins);
            Assert.Equal("10", Summary("coin_balance"));
            Assert.False(_device.Find("watch_ad").Enabled);
        }

        [Fact]
        public void ARightCouponAddsItsCoinsToTheBalance()
        {
            var coupons = Path.Combine(_data, "coupons.txt");
            // One coupon per line: the code, a space, then the number of coins it grants.
            File.WriteAllLines(coupons, new[] { "WELCOME50 50" });
            using (new CouponServer(coupons))
            {
                OpenSettings();
                _device.Tap("coins");
                _device.Tap("redeem");
                _device.Type("input_coupon", "WELCOME50");
                _device.Tap("btn_redeem");

                // The redeem button disappearing shows the form closed after a successful redeem.
                Assert.Null(_device.Find("btn_redeem"));
                Assert.Equal("50", Summary("coin_balance"));
            }
        }

        [Fact]
        public void AWrongCouponKeepsTheFormOpenAndTheBalance()
        {
            var coupons = Path.Combine(_data, "coupons.txt");
            File.WriteAllLines(coupons, new[] { "WELCOME50 50" });
            using (new CouponServer(coupons))
            {
                OpenSettings();
                _device.Tap("coins");
                _device.Tap("redeem");
                _device.Type("input_coupon", "WRONG");
                _device.Tap("btn_redeem");

                Assert.True(_device.Find("btn_redeem").Enabled);
                Assert.Equal("0", Summary("coin_balance"));
            }
        }

        [Fact]
        public void AboutSendsItsLinksAndMailToOtherApps()
        {
            OpenSettings();
            _device.Tap("about");

            _device.Tap("devby");
            _device.Tap("privacy");
            _device.Tap("feedback");

            // Each entry joins the intent's action and data URI, in the order of the three taps
            // above.
            var sent = _device.SentIntents.Select(i => i.Action + " " + i.Data).ToArray();
            Assert.Equal(Intent.ActionView + " https://social.example/developer", sent[0]);
            Assert.Equal(Intent.ActionView + " https://app.example/privacy-policy", sent[1]);
            // Only the start of the mail URI is fixed; anything after the address is not checked.
            Assert.StartsWith(Intent.ActionSendto + " mailto:support@mail.example", sent[2]);
        }

        [Fact]
        public void TheVersionOpensWhatsNew()
        {
            OpenSettings();
            _device.Tap("about");
            Assert.Equal("Version " + VersionInfo.CurrentVersion.Number, Summary("version"));

            _device.Tap("version");

            var screen = _device.Screen();
            Assert.Contains("What's new in " + VersionInfo.CurrentVersion.Number, screen);
            foreach (var feature in VersionInfo.CurrentVersion.NewFeatures)
                Assert.Contains(feature.Title, screen);
            _device.Tap("close_btn");
            // The features list being gone shows the close button dismissed the what's-new view.
            Assert.Null(_device.Find("features_rv"));
        }

        static byte[] PngBytes()
        {
            // A blank 4x4 bitmap is enough for a valid PNG; Encode returns SKData, copied out with
            // ToArray.
            using (var bitmap = new SkiaSharp.SKBitmap(4, 4))
            using (var image = SkiaSharp.SKImage.FromBitmap(bitmap))
                return image.Encode(SkiaSharp.SKEncodedImageFormat.Png, 100).ToArray();
        }
    }
}
