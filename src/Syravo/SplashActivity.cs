/*
 * Launcher activity that hands off to Startup on every resume; NoHistory keeps it out of the back
 * stack and the empty OnBackPressed ignores back.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;

namespace Syravo
{
    [Activity(Theme = "@style/AppTheme.Splash", MainLauncher = true,
        NoHistory = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class SplashActivity : AppCompatActivity
    {
        public override void OnBackPressed() { }

        protected override void OnResume()
        {
            base.OnResume();

            RunStartup();
        }

        private void RunStartup()
        {
            var startup = new Startup(this);
            startup.StartApp();
        }
    }
}
