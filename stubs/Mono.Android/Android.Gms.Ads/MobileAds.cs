// Stand-in for Google Mobile Ads' MobileAds: initialises nothing, hands out the rewarded video ad; holds the stand-in's ad settings.
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Ads.Reward;

namespace Android.Gms.Ads
{
    public partial class MobileAds
    {
        // Stand-in only: the reward (coins) each rewarded ad unit pays. Google's test rewarded unit pays 10.
        internal static readonly Dictionary<string, int> Rewards = new Dictionary<string, int>
        {
            ["ca-app-pub-3940256099942544/5224354917"] = 10
        };

        // Stand-in only: ads load unless a test sets an error code here (3 = no fill); every load then fails with it.
        public static int? LoadError { get; set; }

        // How long an ad takes to load.
        internal const long LoadMillis = 300;

        public static void Initialize(Context context, string applicationCode)
        {
        }

        public static IRewardedVideoAd GetRewardedVideoAdInstance(Context context)
        {
            return new RewardedVideoAd();
        }
    }
}
