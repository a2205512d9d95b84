/*
 * Hosts the settings screens in one activity. On first creation it adds the main settings fragment
 * to the host frame. When a preference asks to open a sub-screen, it swaps in the coins or about
 * fragment and pushes that swap on the back stack. The toolbar's up arrow goes through the same
 * back handling, which first runs a history sync once the settings fragment has flagged a changed
 * history limit.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Preferences;
using Android.Support.V7.Widget;
using Android.Views;
using Syravo.Core;
using Syravo.Auxiliary;
using System;
using Android.Content.PM;

namespace Syravo.Settings {
    [Activity(
        Label = "Settings",
        Theme = "@style/AppTheme.Settings",
        ScreenOrientation = ScreenOrientation.Portrait
        )]
    public class SettingsActivity : AppCompatActivity, PreferenceFragmentCompat.IOnPreferenceStartFragmentCallback { 
        /// <summary>
        /// The settings fragment sets this to true when the history limit changes, and
        /// OnBackPressed reads it.
        /// </summary>
        public bool ShouldSyncHistory = false;

        public bool OnPreferenceStartFragment(PreferenceFragmentCompat caller, Preference pref) {
            var args = pref.Extras;
            // Only the coins key picks the coins screen; any other key that starts a fragment
            // opens the about screen.
            var fragment = pref.Key == GetString(Resource.String.coins_key)
                ? new CoinsFragment()
                : new AboutFragment() as Android.Support.V4.App.Fragment;
            // The preference's extras become the new fragment's arguments, and the calling
            // fragment is set as its target with request code 0.
            fragment.Arguments = args;
            fragment.SetTargetFragment(caller, 0);
            // Replace plus AddToBackStack lets back return to the settings list instead of closing
            // the activity. Returning true tells the caller the start was handled.
            SupportFragmentManager.BeginTransaction()
                    .Replace(Resource.Id.host_frame, fragment)
                    .AddToBackStack(null)
                    .Commit();
            return true;
        }

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_settings);
            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            var actionBar = SupportActionBar;
            actionBar?.SetDisplayHomeAsUpEnabled(true);
            toolbar.NavigationClick += OnNavigationClicked;

            Window.AllowEnterTransitionOverlap = false;
            // After recreation, the fragment manager restores the fragment already in host_frame,
            // so adding one only on a fresh start avoids a second copy.
            if (savedInstanceState == null)
                StartFragMent();
        }

        private void StartFragMent() {
            // begin a transaction.
            var transaction = SupportFragmentManager.BeginTransaction();

            // add our new fragment to the container view
            transaction.Add(Resource.Id.host_frame, new SettingsFragment());
            // we are done inside commit() method
            transaction.Commit();
        }
        private void OnNavigationClicked(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e) {
            OnBackPressed();
        }
        public override void OnBackPressed() {
            // The sync runs before the base handling, so it happens for both the back key and the
            // toolbar up arrow, whether leaving a sub-screen or the activity.
            if (ShouldSyncHistory)
                SyncHelper.SyncHistory();
            base.OnBackPressed();
        }
    }
}
