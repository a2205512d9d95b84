// Stand-in for Google Mobile Ads' rewarded video ad: a load answers on the UI thread after MobileAds.LoadMillis (loaded, or MobileAds.LoadError);
// Show plays the ad at once: opened, started, rewarded with the amount its ad unit pays (MobileAds.Rewards), closed.
using System.Collections.Generic;
using Android.OS;

namespace Android.Gms.Ads.Reward
{
    internal partial class RewardedVideoAd : IRewardedVideoAd
    {
        string _adUnitId;

        public IRewardedVideoAdListener RewardedVideoAdListener { get; set; }

        public bool IsLoaded { get; private set; }

        public void LoadAd(string adUnitId, AdRequest adRequest)
        {
            _adUnitId = adUnitId;
            var error = MobileAds.LoadError;
            new Handler(Looper.MainLooper).PostDelayed(() =>
            {
                if (error.HasValue)
                {
                    RewardedVideoAdListener?.OnRewardedVideoAdFailedToLoad(error.Value);
                    return;
                }
                IsLoaded = true;
                RewardedVideoAdListener?.OnRewardedVideoAdLoaded();
            }, MobileAds.LoadMillis);
        }

        public void Show()
        {
            if (!IsLoaded)
                return;
            IsLoaded = false;
            new Handler(Looper.MainLooper).Post(() =>
            {
                RewardedVideoAdListener?.OnRewardedVideoAdOpened();
                RewardedVideoAdListener?.OnRewardedVideoStarted();
                RewardedVideoAdListener?.OnRewarded(new RewardItem { Amount = MobileAds.Rewards.GetValueOrDefault(_adUnitId) });
                RewardedVideoAdListener?.OnRewardedVideoAdClosed();
            });
        }
    }
}
