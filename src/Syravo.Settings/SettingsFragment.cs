/*
 * Drives the main settings list. It loads the settings preference XML, hides the coins entry once
 * the upgrade is owned, and reacts to two preference changes. A new history limit is stored in
 * shared state and flags the hosting activity to sync history on back. Toggling the wide wallpaper
 * stores a wallpaper width and marks that the wallpaper must be created again.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Preferences;
using Android.Views;
using Syravo.Core;
using Syravo.Auxiliary;
using Syravo.Monetization;

namespace Syravo.Settings {
    public class SettingsFragment : PreferenceFragmentCompat, Preference.IOnPreferenceChangeListener {

        /// <summary>
        /// This is assigned in OnStart, and the history limit handler uses it, so that handler
        /// relies on the fragment having started.
        /// </summary>
        SettingsActivity activity;
        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
        }

        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey) {
            AddPreferencesFromResource(Resource.Xml.settings_pref);
            var prefs = PreferenceScreen.SharedPreferences;
            var count = PreferenceScreen.PreferenceCount;
            FindPreference(GetString(Resource.String.wide_wallpaper_pref))
                .PreferenceChange += WideWalp_PreferenceChange;
            FindPreference(GetString(Resource.String.history_limit_key))
                .PreferenceChange += Historylimit_PreferenceChange;
            var coinsPref = FindPreference(GetString(Resource.String.coins_key));

            if (UpgradeHelper.HasUpgraded)
                coinsPref.Visible = false;

            AppSettings.RetriveBool(SettingKeys.KeepColors);
          
            
        }
        public bool OnPreferenceChange(Preference preference, Java.Lang.Object newValue) {
            return true;
        }
        public override void OnStart() {
            base.OnStart();
            activity = (SettingsActivity)Activity;
            activity.Title = "Settings";
        }

        private void Historylimit_PreferenceChange(object sender, Preference.PreferenceChangeEventArgs e) {
            // The new value is turned into text and parsed as an int; a non-numeric value throws
            // FormatException.
            VariableInstances.HistoryLimit = int.Parse(e.NewValue.ToString());
            activity.ShouldSyncHistory = true;
        }

        void WideWalp_PreferenceChange(object sender, Preference.PreferenceChangeEventArgs e) {


            var displayInfo = new DisplayInfo();
            // This is set on every toggle, whether the option is turned on or off, before the
            // width is worked out.
            RefreshManager.IsCreateNeeded = true;
            var width = 0;

            // For example, on a display 1080 pixels wide, turning the option on stores 1180 under
            // "Width", and turning it off stores 1080.
            if ((bool)e.NewValue) {
                UiHelper.ShowSnackBar(Context, "Make sure your device supports home screen effects.", false, 2000);
                width = displayInfo.GetWidth() + 100;
            }
            else {
                width = displayInfo.GetWidth();

            }
            AppSettings.SaveInt("Width", width);
        }
    }
}
