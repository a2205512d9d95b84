// Stand-in for Google Mobile Ads' InterstitialAd: it is loaded on the UI thread after MobileAds.LoadMillis unless MobileAds.LoadError is set; Show opens the ad (a line on the screen for 3.5 s, as a long toast) and closes it.
using Android.Content;
using Android.OS;

namespace Android.Gms.Ads
{
    public partial class InterstitialAd
    {
        public InterstitialAd(Context context)
        {
        }

        public string AdUnitId { get; set; }

        public AdListener AdListener { get; set; }

        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request)
        {
            var error = MobileAds.LoadError;
            new Handler(Looper.MainLooper).PostDelayed(() => IsLoaded = !error.HasValue, MobileAds.LoadMillis);
        }

        public void Show()
        {
            if (!IsLoaded)
                return;
            IsLoaded = false;
            Android.Device.Current.ShowTransient("interstitial: " + AdUnitId, 3500, this);
            new Handler(Looper.MainLooper).Post(() => AdListener?.OnAdClosed());
        }
    }
}
