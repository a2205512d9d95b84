/*
 * Shows the About preference screen. It loads the about preference XML, puts the current version
 * number in the version entry's summary and hooks a click handler to each of five entries. The
 * version entry opens a bottom sheet of new features, three entries open web addresses in a viewer
 * app, and the feedback entry hands a subject to the email helper. The screen's enter transition
 * slides from the bottom, and its view is painted with the theme's background color.
 */
using System;
using Android.OS;
using Android.Support.V7.Preferences;
using Android.Util;
using Android.Views;
using Syravo.Auxiliary;
using Android.Support.V4.App;
using Syravo.Core;
using Android.Content;
using Android.Net;
using Android.Graphics;

namespace Syravo.Settings {
    public class AboutFragment : PreferenceFragmentCompat {
        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Preferences are found by keys read from string resources, so each key here must match
        /// one in the XML. FindPreference gives null for a missing key, and the chained handler
        /// hookup would then throw.
        /// </summary>
        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey) {
            AddPreferencesFromResource(Resource.Xml.about_prefs);
            var prefs = PreferenceScreen.SharedPreferences;
            var count = PreferenceScreen.PreferenceCount;
            Preference versionpref = FindPreference(GetString(Resource.String.version_key));
            versionpref.Summary = "Version " + VersionInfo.CurrentVersion.Number;
            versionpref.PreferenceClick += Version_PreferenceClick;

            FindPreference(GetString(Resource.String.devby_key))
                .PreferenceClick += Devby_PreferenceClick;
            FindPreference(GetString(Resource.String.tweet_key))
               .PreferenceClick += Tweet_PreferenceClick;
            FindPreference(GetString(Resource.String.privacy_key))
                .PreferenceClick += Privacy_PreferenceClick;
            FindPreference(GetString(Resource.String.feedback_key))
                .PreferenceClick += Feedback_PreferenceClick;

            // The transition object is built for the bottom edge and is used when this fragment
            // enters.
            var slideAndFade = new SlideAndFadeSupport(GravityFlags.Bottom);
            this.EnterTransition = slideAndFade;
        
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            var typedValue = new TypedValue();
            // Passing true follows attribute references down to the final value, so typedValue
            // holds the color itself when the theme defines one as a color.
            Activity.Theme.ResolveAttribute(Android.Resource.Attribute.ColorBackground, typedValue, true);
            Color background;

            // Only a value whose type lies in the color-int range carries an ARGB int in Data. A
            // theme that gives a drawable or other kind of value falls back to the fixed color
            // string.
            if (typedValue.Type >= DataType.FirstColorInt &&
                typedValue.Type <= DataType.LastColorInt) {
                background = new Color(typedValue.Data);
            } else {
                background = Color.ParseColor("#fafafa");
            }
            view.SetBackgroundColor(background);
            return view;
        }
        public override void OnStart() {
            base.OnStart();
            // The activity title is shared with the settings screen, which sets its own title in
            // its OnStart, so each screen sets it when it starts.
            Activity.Title = "About";
        }

        private void Devby_PreferenceClick(object sender, Preference.PreferenceClickEventArgs e) {
            string url = "https://social.example/developer"; // web address
            // An ActionView intent with a web address lets the system choose an app that can show
            // it. StartActivity throws ActivityNotFoundException if no app can handle it.
            Intent intent = new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse(url));
            Context.StartActivity(intent);
        }

        private void Feedback_PreferenceClick(object sender, Preference.PreferenceClickEventArgs e) {

            string subject = "Feedback for Syravo Screen";
            string body = " ";
            // The email helper gets the hosting activity, and an object initializer sets the
            // subject and the single-space body before the message is sent in the same expression.
            new EmailSender(Activity) {
                Body = body,
                Subject = subject,
            }.Send();
        }

        private void Privacy_PreferenceClick(object sender, Preference.PreferenceClickEventArgs e) {
            string url = "https://app.example/privacy-policy"; // web address
            Intent intent = new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse(url));
            Context.StartActivity(intent);
        }

        private void Tweet_PreferenceClick(object sender, Preference.PreferenceClickEventArgs e) {
            string url = "https://social.example/developer"; // web address
            Intent intent = new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse(url));
            Context.StartActivity(intent);
        }

        private void Version_PreferenceClick(object sender, Preference.PreferenceClickEventArgs e) {
            var fragment = new WhatsNewDialogFragment();
            // The sheet is shown through ChildFragmentManager, so it belongs to this fragment's
            // child manager rather than the activity's.
            fragment.Show(ChildFragmentManager, fragment.Tag);
        }

    }
}
