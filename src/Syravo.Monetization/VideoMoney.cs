/*
 * Wraps a Google Mobile Ads rewarded video ad as one shared instance that loads and shows ads and
 * turns rewards into coins. CreateInstance builds it only while Instance is null and starts a load
 * if CoinHelper.MinBoundReached returns true. LoadRewardedVideoAd uses LoadRequested to block a
 * second pending load, and the closed and failed-to-load callbacks clear it. The ad SDK calls the
 * listener methods: OnRewarded adds coins and raises OnRewardGiven, and the coin toast appears
 * later, when the ad closes.
 */
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.Reward;
using Android.Util;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Core;
using System;

namespace Syravo.Monetization
{
	public class RewardGivenArgs
	{
		public int TotalCoin { get; set; }
	}

    public class VideoMoney : Java.Lang.Object, IRewardedVideoAdListener
    {
		private IRewardedVideoAd mRewardedVideoAd;
		private Adhelper adhelper;
        private bool rewardGiven;
        private int rewardTotal;

		public static VideoMoney Instance { get; set; }

		public bool adLoadFailed = false;
        private Context _context;

		public event EventHandler AdLoaded;
		public event EventHandler AdLoadFailed;
		public event EventHandler<RewardGivenArgs> OnRewardGiven;
		public Action OnCanceledWithoutAd;

		public bool LoadRequested { get; set; }

		public VideoMoney(Context context)
        {
			adhelper = new Adhelper();
            _context = context;
			MobileAds.Initialize(context, adhelper.AppId);
			mRewardedVideoAd = MobileAds.GetRewardedVideoAdInstance(context);
			mRewardedVideoAd.RewardedVideoAdListener = this;
			// The constructor sets Instance itself, so CreateInstance can call Instance right
			// after new.
			Instance = this;
		}

		public void LoadRewardedVideoAd()
		{
			// Loading is skipped, with OnCanceledWithoutAd raised, when MinBoundReached returns
			// false or a load is already pending.
			if (!CoinHelper.MinBoundReached())
			{
				OnCanceledWithoutAd?.Invoke();
				return;
			}

			if (LoadRequested)
			{
				OnCanceledWithoutAd?.Invoke();
				return;
			}
            LoadRequested = true;
            adLoadFailed = false;
            mRewardedVideoAd.LoadAd(adhelper.VideoUnitId,
				new AdRequest.Builder().Build());
		}

		public bool IsLoaded => mRewardedVideoAd.IsLoaded;
		public void Show()
        {
			try
			{
                // Show does nothing when no ad is loaded, and exceptions are logged, not rethrown.
                if (mRewardedVideoAd.IsLoaded)
				{
					mRewardedVideoAd.Show();
				}
			}
			catch (Exception e)
			{
				Logger.LogException(e, "");
			}
        }

		public void OnRewarded(IRewardItem reward)
        {
            rewardTotal = reward.Amount;
            CoinHelper.AddCoins(rewardTotal);
			OnRewardGiven?.Invoke(this, new RewardGivenArgs()
			{
				TotalCoin = rewardTotal
			});
            // OnRewardedVideoAdClosed reads and resets this flag, so the coin toast shows once per
            // reward.
            rewardGiven = true;
		}

		public void OnRewardedVideoAdClosed()
		{
            LoadRequested = false;
            if (rewardGiven)
            {
                Toast.MakeText(_context, $"You have been rewarded {rewardTotal} coins !", ToastLength.Short).Show();
                rewardGiven = false;
            }
		}

		public void OnRewardedVideoAdFailedToLoad(int errorCode)
		{
			if (VersionInfo.CurrentVersion.Type == VersionType.Debug)
			{
				Toast.MakeText(_context, $"video ad load failed {errorCode}", ToastLength.Long).Show();
			}

            // OnCanceledWithoutAd listeners run before adLoadFailed and LoadRequested change, and
            // AdLoadFailed then fires with null args.
            OnCanceledWithoutAd?.Invoke();
            adLoadFailed = true;
			LoadRequested = false;
			AdLoadFailed?.Invoke(this, null);
		}

		public void OnRewardedVideoAdLeftApplication()
		{
		}

		public void OnRewardedVideoAdLoaded()
		{
			adLoadFailed = false;
			AdLoaded?.Invoke(this, null);

            Log.Debug("Money", "Money Loaded");
		}

		public void OnRewardedVideoAdOpened()
		{
		}

		public void OnRewardedVideoStarted()
		{
		}

        public static void CreateInstance(Context context)
        {
			if (Instance != null)
				return;
			new VideoMoney(context);
			if (CoinHelper.MinBoundReached())
			{
				Instance.LoadRewardedVideoAd();
			}
        }
	}
}
