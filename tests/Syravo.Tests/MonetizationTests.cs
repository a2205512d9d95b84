/*
 * Hosts the no-coins dialog in NoCoinsHostActivity, which creates the rewarded-ad object, loads an
 * ad only while coins are at the low bound and records results from the upgrade screen. Static
 * fakes and singletons (the ad load error, the billing answer and VideoMoney.Instance) are reset
 * before and after each test so none carries over. Coupon tests run a CouponServer child process
 * over a temporary coupons file, and the dialog's sections are driven by taps on the simulated
 * Device.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Android;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Plugin.InAppBilling;
using Syravo.Auxiliary;
using Syravo.Monetization;
using Xunit;

namespace Syravo.Tests
{
    // A screen that joins the part as the editor's category panel does when a premium category is picked with
    // no coins: it readies a rewarded ad, opens the no-coins dialog, and keeps what the upgrade screen answers.
    public class NoCoinsHostActivity : AppCompatActivity
    {
        /// <summary>
        /// Only result codes for the upgrade request are kept, and others are ignored.
        /// </summary>
        public readonly List<Result> UpgradeResults = new List<Result>();

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(new FrameLayout(this));
            // From here on the new object is reached only through VideoMoney.Instance.
            new VideoMoney(this);
            // With 0 to 10 coins the bound counts as reached, so a fresh user gets an ad loaded,
            // while at 11 coins it does not.
            if (CoinHelper.MinBoundReached())
                VideoMoney.Instance.LoadRewardedVideoAd();
            var dialog = new NoCoinsDialog();
            dialog.Show(SupportFragmentManager, dialog.Tag);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == UpgradeHelper.UpgradeRequestCode)
                UpgradeResults.Add(resultCode);
        }
    }

    // Syravo.Monetization (issue 4): coins, ads, the no-coins dialog, coupons and the upgrade screen.
    public class MonetizationTests : IDisposable
    {
        readonly string _data = Path.Combine(Path.GetTempPath(), "syravo-money-" + Guid.NewGuid().ToString("N"));
        readonly Device _device;

        public MonetizationTests()
        {
            // Null lets ad loads succeed, and a number makes them fail.
            MobileAds.LoadError = null;
            InAppBillingImplementation.AnswersPurchased = false;
            // Cleared so that each host's constructor call creates the rewarded-ad object anew.
            VideoMoney.Instance = null;
            _device = new Device("Syravo.Monetization", _data);
        }

        public void Dispose()
        {
            MobileAds.LoadError = null;
            InAppBillingImplementation.AnswersPurchased = false;
            VideoMoney.Instance = null;
        }

        NoCoinsHostActivity OpenNoCoinsDialog()
        {
            _device.Start(new Intent(Application.Context, typeof(NoCoinsHostActivity)));
            return (NoCoinsHostActivity)_device.CurrentActivity;
        }

        [Fact]
        public void CoinsAreKeptInTheSettingsAndAdsAreOfferedOnlyWhileTheyAreLow()
        {
            Assert.Equal(0, CoinHelper.TotalCoins);
            Assert.True(CoinHelper.MinBoundReached());

            CoinHelper.AddCoins(10);
            // At 10 coins the bound is still reached, and the next coin, making 11, ends it.
            Assert.True(CoinHelper.MinBoundReached());
            CoinHelper.AddCoins(1);

            Assert.Equal(11, CoinHelper.TotalCoins);
            Assert.False(CoinHelper.MinBoundReached());
        }

        [Fact]
        public void WatchingTheAdInTheNoCoinsDialogPaysTheAdUnitsReward()
        {
            RewardGivenArgs given = null;
            OpenNoCoinsDialog();
            VideoMoney.Instance.OnRewardGiven += (s, e) => given = e;
            // The ad section is enabled once the rewarded ad has loaded.
            Assert.True(_device.Find("view_add_section").Enabled, "the loaded ad is offered");

            _device.Tap("view_add_section");

            // Starting from 0 coins, the reward of 10 is both added to the total and reported in
            // the event, and the dialog closes.
            Assert.Equal(10, CoinHelper.TotalCoins);
            Assert.Equal(10, given.TotalCoin);
            Assert.Null(_device.Find("view_add_section"));
        }

        [Fact]
        public void AnAdThatFailsToLoadIsNotOfferedAndPaysNothing()
        {
            MobileAds.LoadError = 3;

            OpenNoCoinsDialog();

            Assert.False(_device.Find("view_add_section").Enabled);
            // No progress bar is left spinning after the failed load.
            Assert.Null(_device.Find("progressBar"));
            // A tap on the disabled section pays nothing.
            _device.Tap("view_add_section");
            Assert.Equal(0, CoinHelper.TotalCoins);
        }

        [Fact]
        public void AnInterstitialIsShownToUnpaidUsersOnly()
        {
            OpenNoCoinsDialog();
            var popup = PopupMoney.CreateInstance(_device.CurrentActivity, false);
            // Lets the interstitial load before Show is called.
            _device.RunUntilIdle();

            Assert.True(popup.Show());
            // A second Show right after the first is refused.
            Assert.False(popup.Show());
            _device.RunUntilIdle();
            UpgradeHelper.HasUpgraded = true;
            // After the next idle and an upgrade, Show is refused for the paid user.
            Assert.False(popup.Show());
        }

        [Fact]
        public void AnInterstitialThatFailsToLoadIsNotShown()
        {
            MobileAds.LoadError = 3;
            OpenNoCoinsDialog();
            var popup = PopupMoney.CreateInstance(_device.CurrentActivity, false);
            _device.RunUntilIdle();

            Assert.False(popup.Show());
        }

        [Fact]
        public void ACouponRedeemedInTheNoCoinsDialogAddsTheServersCoinsOnce()
        {
            var coupons = Path.Combine(_data, "coupons.txt");
            // Each line is a code and its coin amount, and redeeming removes that code's line, so
            // only OTHER 5 remains.
            File.WriteAllLines(coupons, new[] { "WELCOME50 50", "OTHER 5" });
            // Disposing the server kills its process when the block ends.
            using (var server = new CouponServer(coupons))
            {
                OpenNoCoinsDialog();
                _device.Tap("reedem_coupon_section");
                _device.Type("input_coupon", "WELCOME50");
                _device.Tap("btn_redeem");

                Assert.Equal(50, CoinHelper.TotalCoins);
                Assert.Null(_device.Find("btn_redeem"));
                Assert.Equal(new[] { "OTHER 5" }, File.ReadAllLines(coupons));
            }
        }

        [Fact]
        public void AWrongCouponGivesAnErrorAndNoCoins()
        {
            var coupons = Path.Combine(_data, "coupons.txt");
            File.WriteAllLines(coupons, new[] { "WELCOME50 50" });
            using (var server = new CouponServer(coupons))
            {
                OpenNoCoinsDialog();
                _device.Tap("reedem_coupon_section");
                // A prefix of a valid code is rejected, and the redeem button stays enabled for
                // another try.
                _device.Type("input_coupon", "WELCOME5");
                _device.Tap("btn_redeem");

                Assert.Equal(0, CoinHelper.TotalCoins);
                Assert.Contains("toast: \"This coupon is not valid\"", _device.Screen());
                Assert.True(_device.Find("btn_redeem").Enabled);
            }
        }

        [Fact]
        public void APurchaseNotMadeLeavesTheUserUnpaid()
        {
            var host = OpenNoCoinsDialog();
            _device.Tap("upgrade_pro_section");
            Assert.IsType<UpgradeActivity>(_device.CurrentActivity);
            var screen = _device.Screen();
            foreach (var item in UpgradeData.ProItems)
                Assert.Contains(item.Title, screen);

            // Without a purchase the tap leaves the upgrade screen open, and Back returns with no
            // Ok result.
            _device.Tap("upgrade_rl");
            Assert.IsType<UpgradeActivity>(_device.CurrentActivity);
            _device.Back();

            Assert.False(UpgradeHelper.HasUpgraded);
            Assert.DoesNotContain(Result.Ok, host.UpgradeResults);
        }

        [Fact]
        public void APurchaseUpgradesTheUserAndAnswersOk()
        {
            InAppBillingImplementation.AnswersPurchased = true;
            var host = OpenNoCoinsDialog();
            _device.Tap("upgrade_pro_section");

            _device.Tap("upgrade_rl");
            // With the fake billing answering purchased, the screen confirms it and the host gets
            // exactly one Ok.
            Assert.Contains("You are Pro now", _device.Screen());
            _device.Back();

            Assert.True(UpgradeHelper.HasUpgraded);
            Assert.Equal(new[] { Result.Ok }, host.UpgradeResults);
        }
    }
}
