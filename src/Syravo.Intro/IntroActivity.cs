/*
 * Runs an intro screen whose single button either launches the main app or, for a non-complete
 * intro type, first swaps the content for a changelog view. OnCreate sets the layout, then
 * CheckIntroType reads the "IntroType" intent extra into _introtype and _launchMainApp, before
 * GetViews wires the views. A changelog click fades out the current content, and the fade's end
 * listener slides in a WhatsNewView and sets _launchMainApp so the next click launches. Launching
 * shows a progress bar, stores display measurements and hands OnWallpaperSetupComplete to
 * IntroHelper.OnPrestart, which raises IntroHelper.IntroCompleted.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Syravo.Core;
using Syravo.Auxiliary;
using Android.Graphics.Drawables;
using Android.Content.PM;
using Syravo.Settings;
using Android.Support.Transitions;
using Android.Views;
using Fade = Android.Support.Transitions.Fade;
using System.Threading.Tasks;

namespace Syravo.Intro
{
    [Activity(Label = "Syravo Intro", Theme = "@style/AppTheme.Intro", NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait)]
    public class IntroActivity : AppCompatActivity
    {
        /// <summary>
        /// Chooses what a click does: true launches the main app, false shows the changelog first.
        /// HideComplete sets it to true once the changelog is on screen.
        /// </summary>
        bool _launchMainApp = true;

        private Button actionButton;
        LinearLayout contentHost;

        IntroHelper.IntroType _introtype;

        ProgressBar _progressBar;

        public object OnWallpaperCreated { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.layout_main);

            CheckIntroType();
            GetViews();
        }

        void CheckIntroType()
        {
            // If the extra is missing or cannot be parsed, TryParse leaves _introtype at the
            // enum's default value.
            Enum.TryParse(this.Intent.GetStringExtra("IntroType"), out _introtype);
            _launchMainApp = _introtype == IntroHelper.IntroType.Complete;
        }
        void OnSkipClicked(object sender, EventArgs e)
        {
            if (_launchMainApp)
            {
                StartMainApp();
                // After the changelog path, _launchMainApp is true but _introtype is not Complete,
                // so only the version is saved, not the user type.
                if (_introtype == IntroHelper.IntroType.Complete)
                    AppSettings.SaveInt("UserType", (int)UserType.Start); 

                AppSettings.SaveInt("ApplicationVersion", VersionInfo.CurrentVersion.Version); 
            }
            else
                ShowChangeLog();
        }

        void ShowChangeLog()
        {
            var changeLogView = new WhatsNewView(this, false);

            var fade = new Fade();
            // When the fade ends, HideComplete adds this same changelog view back into the emptied
            // host.
            fade.AddListener(new WelcomeHideListeners(view => HideComplete(changeLogView), changeLogView));

            // Begun before RemoveAllViews so the removal of the current children is animated as a
            // fade.
            TransitionManager.BeginDelayedTransition(contentHost, fade);
            contentHost.RemoveAllViews();
        }

        void HideComplete(WhatsNewView view)
        {
            var slideSetup = new SlideAndFadeSupport(GravityFlags.Bottom);

            TransitionManager.BeginDelayedTransition(contentHost, slideSetup);
            contentHost.AddView(view);

            _launchMainApp = true;
            actionButton.Text = "Start Rock'n";
        }

        void StartMainApp()
        {
            // A null transition lets the transition manager use its default, which animates the
            // button and progress bar changes below.
            TransitionManager.BeginDelayedTransition(contentHost, null);
            actionButton.Enabled = false;
            _progressBar.Visibility = ViewStates.Visible;

            var displayInfo = new DisplayInfo();
            displayInfo.SaveDimensionValues().SaveDisplayRatio().SaveRootViewDimens(this);

            // If no OnPrestart handler is attached, OnWallpaperSetupComplete is not called here,
            // and the button stays disabled.
            IntroHelper.OnPrestart?.Invoke(OnWallpaperSetupComplete);
        }

        public void OnWallpaperSetupComplete()
        {
            RefreshManager.IsRefreshNeeded = false;
            // Raised with a null sender and null event arguments.
            IntroHelper.IntroCompleted?.Invoke(null, null);
        }

        async void GetViews()
        {
            actionButton = FindViewById<Button>(Resource.Id.onboard_skip);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.progressBar);


            actionButton.Click += OnSkipClicked;
            contentHost = FindViewById<LinearLayout>(Resource.Id.content_host);

            var iconAnimatedView = FindViewById<ImageView>(Resource.Id.intro_icon);
            // The animated icon is started only after this 100 ms await.
            await Task.Delay(100);
            var iconAnimation = iconAnimatedView.Drawable as AnimatedVectorDrawable;
            iconAnimation.Start();

            // Runs after the await, and relies on _launchMainApp having been set by CheckIntroType
            // in OnCreate.
            ChangeTextIfNeeded();
        }

        void ChangeTextIfNeeded()
        {
            if (_launchMainApp)
                return;

            var title = FindViewById<TextView>(Resource.Id.title);
            var detail = FindViewById<TextView>(Resource.Id.detail);

            title.SetText(Resource.String.intro_changelog_title);
            detail.SetText(Resource.String.intro_changelog_detail);

            actionButton.Text = "Change log";
        }

        /// <summary>
        /// Adapts the Java transition listener interface to a C# callback, and only the end event
        /// does anything.
        /// </summary>
        class WelcomeHideListeners : Java.Lang.Object, Transition.ITransitionListener
        {
            readonly Action<WhatsNewView> _onComplete;
            readonly WhatsNewView _view;

            public WelcomeHideListeners(Action<WhatsNewView> action, WhatsNewView view)
            {
                _onComplete = action;
                _view = view;
            }

            public void OnTransitionCancel(Transition transition)
            {
            }

            public void OnTransitionPause(Transition transition)
            {
            }

            public void OnTransitionResume(Transition transition)
            {
            }

            public void OnTransitionStart(Transition transition)
            {
            }

            public void OnTransitionEnd(Transition transition)
            {
                // Passes the stored view, so the callback receives the view that was captured when
                // the listener was created.
                _onComplete?.Invoke(_view);
            }
        }
    }
}
