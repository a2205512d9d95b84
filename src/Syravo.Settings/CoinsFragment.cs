/*
 * Runs the settings screen for managing coins: it shows the coin balance, lets the user watch a
 * rewarded video and opens a redeem dialog. The balance summary is re-read from
 * CoinHelper.TotalCoins on creation, after a reward and after the redeem dialog completes.
 * VideoMoney's instance is created in OnCreatePreferences before OnStart reads it. The ad-loaded
 * and reward handlers are attached in OnStart and removed in OnStop, so they fire only while the
 * fragment is started.
 */
using System;
using Android.OS;
using Android.Support.V7.Preferences;
using Syravo.Monetization;

namespace Syravo.Settings
{
    public class CoinsFragment : PreferenceFragmentCompat
    {
        private Android.Support.V7.Preferences.Preference viewAd;
        private Android.Support.V7.Preferences.Preference balence;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
        {
            AddPreferencesFromResource(Resource.Xml.coin_prefs);
            EnterTransition = new Core.SlideAndFadeSupport(Android.Views.GravityFlags.Bottom);

            // Must run before OnStart, which reads VideoMoney.Instance.
            VideoMoney.CreateInstance(Context);

            balence = FindPreference(GetString(Resource.String.pref_coin_balance_key));
            balence.Summary = CoinHelper.TotalCoins.ToString();

            FindPreference(GetString(Resource.String.pref_redeem_key)).PreferenceClick += Redeem_PreferenceClick;

            viewAd = FindPreference(GetString(Resource.String.pref_ad_key));
            viewAd.PreferenceClick += ViewAd_PreferenceClick;
        }

        private void ViewAd_PreferenceClick(object sender, Android.Support.V7.Preferences.Preference.PreferenceClickEventArgs e)
        {
            VideoMoney.Instance.Show();
        }

        private void Redeem_PreferenceClick(object sender, Android.Support.V7.Preferences.Preference.PreferenceClickEventArgs e)
        {
            var dialog = new RedeemDialogFragment();
            // The dialog calls this back once redemption ends, so the balance summary is refreshed
            // with the new total.
            dialog.Completed = RedeemCompleted;

            dialog.Show(ChildFragmentManager, dialog.Tag);
        }

        private void RedeemCompleted()
        {
            balence.Summary = CoinHelper.TotalCoins.ToString();
        }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            var typedValue = new Android.Util.TypedValue();
            // Paints the list with the theme's window background. Only a colour-typed value can be
            // used directly, and anything else, such as a drawable reference, falls back to a
            // fixed light colour.
            Activity.Theme.ResolveAttribute(Android.Resource.Attribute.WindowBackground, typedValue, true);
            Android.Graphics.Color color;

            if (typedValue.Type >= Android.Util.DataType.FirstColorInt && typedValue.Type <= Android.Util.DataType.LastColorInt)
            {
                color = new Android.Graphics.Color(typedValue.Data);
            }
            else
            {
                color = Android.Graphics.Color.ParseColor("#fafafa");
            }

            view.SetBackgroundColor(color);

            return view;
        }

        void Instance_AdLoaded(object sender, EventArgs e)
        {
            viewAd.Enabled = VideoMoney.Instance.IsLoaded;
        }

        public override void OnStart()
        {
            base.OnStart();

            Activity.Title = "Manage Coins";
            // Sets the ad entry from the current load state, because the ad may have loaded while
            // the fragment was stopped and the handler was detached.
            viewAd.Enabled = VideoMoney.Instance.IsLoaded;
            VideoMoney.Instance.AdLoaded += Instance_AdLoaded;
            VideoMoney.Instance.OnRewardGiven += Instance_OnRewardGiven;
        }

        private void Instance_OnRewardGiven(object sender, RewardGivenArgs e)
        {
            balence.Summary = CoinHelper.TotalCoins.ToString();
            // The shown ad is spent, so the entry stays disabled until AdLoaded fires again.
            viewAd.Enabled = false;
        }

        public override void OnStop()
        {
            // Detaches the same handlers OnStart added, so the shared instance keeps no reference
            // to a stopped fragment and never updates its preferences.
            VideoMoney.Instance.AdLoaded -= Instance_AdLoaded;
            VideoMoney.Instance.OnRewardGiven -= Instance_OnRewardGiven;
            base.OnStop();
        }
    }
}
