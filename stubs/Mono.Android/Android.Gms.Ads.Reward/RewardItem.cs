// Stand-in for the reward item Google Mobile Ads hands to OnRewarded.
namespace Android.Gms.Ads.Reward
{
    internal partial class RewardItem : IRewardItem
    {
        public int Amount { get; set; }
    }
}
