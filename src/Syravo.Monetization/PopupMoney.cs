using Android.App;
using Android.Gms.Ads;

namespace Syravo.Monetization
{
    /// <summary>
    /// An interstitial ad for unpaid users: loaded on creation, and again after each show.
    /// </summary>
    public class PopupMoney : AdListener
    {
        private InterstitialAd _interstitialAd;

        /// <remarks>Both callers pass false for showWhenLoaded: the ad waits for <see cref="Show"/>.</remarks>
        public static PopupMoney CreateInstance(Activity activity, bool showWhenLoaded)
        {
            var adhelper = new Adhelper();
            // Initialize runs again on every CreateInstance.
            MobileAds.Initialize(activity, adhelper.AppId);
            var popupMoney = new PopupMoney();
            popupMoney._interstitialAd = new InterstitialAd(activity)
            {
                AdUnitId = adhelper.PopupUnitId,
                AdListener = popupMoney
            };
            popupMoney.Load();
            return popupMoney;
        }

        void Load()
        {
            _interstitialAd.LoadAd(new AdRequest.Builder().Build());
        }

        /// <summary>
        /// Shows the ad if one is loaded and the user has not upgraded; true when it was shown.
        /// </summary>
        public bool Show()
        {
            // Returns false without showing anything when the user has upgraded or no ad is loaded
            // yet.
            if (UpgradeHelper.HasUpgraded || !_interstitialAd.IsLoaded)
                return false;
            _interstitialAd.Show();
            return true;
        }

        /// <summary>
        /// This object is its own AdListener; closing an ad loads the next one, so a later Show has
        /// one ready.
        /// </summary>
        public override void OnAdClosed()
        {
            Load();
        }
    }
}
