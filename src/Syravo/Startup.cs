/*
 * Picks the first screen from saved settings. New users get the full intro; Start users whose
 * saved version differs from the current one get the change log; everyone else goes straight to
 * HomeActivity. Both intro modes set static IntroHelper callbacks, OnPrestart to make sure the
 * wallpaper exists and IntroCompleted to open the home screen, and both add 100 coins.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Syravo.Auxiliary;
using Syravo.Facade;
using Syravo.Intro;
using Syravo.Monetization;
using System;

namespace Syravo
{
    public class Startup
    {
        private readonly Context _context;

        /// <summary>
        /// The initial value is always replaced by CheckLaunchMode before StartApp reads it.
        /// </summary>
        public LaunchMode Mode { get; set; } = LaunchMode.ChangeLog;

        public Startup(Context context)
        {
            _context = context;
        }

        /// <summary>
        /// Compares the full display size with the size available to the app; for example, real
        /// 1080x2340 against usable 1080x2214 returns true.
        /// </summary>
        public bool HasSoftKeys(Context context)
        {
            var display = (context.GetSystemService(Context.WindowService)).JavaCast<IWindowManager>().DefaultDisplay;

            var realMetrics = new Android.Util.DisplayMetrics();
            display.GetRealMetrics(realMetrics);

            var realHeight = realMetrics.HeightPixels;
            var realWidth = realMetrics.WidthPixels;


            var metrics = new Android.Util.DisplayMetrics();
            display.GetMetrics(metrics);

            var height = metrics.HeightPixels;
            var width = metrics.WidthPixels;


            return (realWidth > width || realHeight > height);
        }

        public bool IsFirstLaunch()
        {
            return AppSettings.RetriveInt(SettingKeys.UserType) == (int)UserType.New;
        }

        /// <summary>
        /// WallpaperHistory is saved right after the check starts, without waiting for any
        /// wallpaper generation to finish.
        /// </summary>
        public void OnPrestart(Action onFinished)
        {
            var preStart = new PreStartup();
            preStart.CheckWallCreated(onFinished);

            AppSettings.SaveBool(SettingKeys.WallpaperHistory, true);
        }

        public void StartApp()
        {
            // Must run before the switch, because it sets Mode.
            CheckLaunchMode();
            CheckPremium();

            switch (Mode)
            {
                case LaunchMode.Intro:

                    IntroHelper.IntroCompleted = IntroHelper_IntroCompleted;
                    IntroHelper.OnPrestart = OnPrestart;

                    // Runs on each intro or change-log launch, so every new version seen by a
                    // Start user adds another 100 coins.
                    GiveCoins();

                    var introIntent = new Intent(_context, typeof(IntroActivity));
                    introIntent.PutExtra("IntroType", IntroHelper.IntroType.Complete.ToString());
                    _context.StartActivity(introIntent);

                    break;

                case LaunchMode.MainApp:

                    _context.StartActivity(new Intent(_context, typeof(HomeActivity)));

                    break;

                case LaunchMode.ChangeLog:

                    IntroHelper.IntroCompleted = IntroHelper_IntroCompleted;
                    IntroHelper.OnPrestart = OnPrestart;

                    GiveCoins();

                    var changeLogIntent = new Intent(_context, typeof(IntroActivity));
                    changeLogIntent.PutExtra("IntroType", IntroHelper.IntroType.ChangeLog.ToString());
                    _context.StartActivity(changeLogIntent);

                    break;

                default:
                    break;
            }
        }

        void GiveCoins()
        {
            CoinHelper.AddCoins(100);
        }


        void CheckPremium()
        {

        }

        /// <summary>
        /// True only for Start users whose saved version differs from the current one; New users
        /// are caught earlier by IsFirstLaunch.
        /// </summary>
        static bool IsFirstLaunchForCurrentVersion()
        {
            return (AppSettings.RetriveInt(SettingKeys.ApplicationVersion) != VersionInfo.CurrentVersion.Version) && AppSettings.RetriveInt(SettingKeys.UserType) == (int)UserType.Start;
        }

        void CheckLaunchMode()
        {
            if (IsFirstLaunch())
                Mode = LaunchMode.Intro;
            else if (IsFirstLaunchForCurrentVersion())
                Mode = LaunchMode.ChangeLog;
            else
                Mode = LaunchMode.MainApp;
        }

        private void IntroHelper_IntroCompleted(object sender, EventArgs e)
        {
            // Uses Application.Context rather than the stored context to start HomeActivity.
            _context.StartActivity(new Intent(Application.Context, typeof(HomeActivity)));
        }
    }
}
