// Stand-in for Google Mobile Ads' IRewardedVideoAd.
namespace Android.Gms.Ads.Reward
{
    public partial interface IRewardedVideoAd
    {
        IRewardedVideoAdListener RewardedVideoAdListener { get; set; }

        bool IsLoaded { get; }

        void LoadAd(string adUnitId, AdRequest adRequest);

        void Show();
    }
}
