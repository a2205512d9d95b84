// Stand-in for Google Mobile Ads' IRewardedVideoAdListener (the seven callbacks of the old rewarded video API).
namespace Android.Gms.Ads.Reward
{
    public partial interface IRewardedVideoAdListener
    {
        void OnRewarded(IRewardItem reward);

        void OnRewardedVideoAdClosed();

        void OnRewardedVideoAdFailedToLoad(int errorCode);

        void OnRewardedVideoAdLeftApplication();

        void OnRewardedVideoAdLoaded();

        void OnRewardedVideoAdOpened();

        void OnRewardedVideoStarted();
    }
}
