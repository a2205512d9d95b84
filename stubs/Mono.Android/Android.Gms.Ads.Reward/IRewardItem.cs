// Stand-in for Google Mobile Ads' IRewardItem: the amount a rewarded ad pays.
namespace Android.Gms.Ads.Reward
{
    public partial interface IRewardItem
    {
        int Amount { get; }
    }
}
