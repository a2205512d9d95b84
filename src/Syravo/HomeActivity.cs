/*
 * Hosts the home screen. It shows the generated "StupWallpaper.png" in a Viewer, creates a new
 * wallpaper through WallpaperClient when the FAB is tapped, and routes toolbar items to set, edit,
 * history, settings and upgrade. OnCreate sets the toolbar and exit slide transitions, then Init
 * looks up views, prepares the preview, hooks events and builds the WallpaperClient; its
 * OnComplete reloads the preview with a fade. On resume a first-run tutorial may start: a
 * transparent overlay is added, back presses are swallowed, and HomeShowcases walks through four
 * controls until ExitTutorialmode restores normal behaviour.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V7.App;
using Android.Transitions;
using Android.Views;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Syravo.Core;
using Syravo.Editor;
using Syravo.Facade;
using Syravo.History;
using Syravo.Intro;
using Syravo.Monetization;
using Syravo.Preview;
using Syravo.Settings;
using Syravo.Showcase;
using System;
using System.Threading.Tasks;
using Color = Android.Graphics.Color;
using Debug = System.Diagnostics.Debug;
using Toolbar = Android.Support.V7.Widget.Toolbar;
using View = Android.Views.View;
using Syravo.Controls;

namespace Syravo
{
    [Activity(Label = "Syravo",
        Theme = "@style/AppTheme.Home",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public partial class HomeActivity : AppCompatActivity, IOnUpgradeListener
    {
        private const int Delay = 5000;
        /// <summary>
        /// Stopped and disposed on any user interaction; the null-conditional calls tolerate it
        /// never having been assigned.
        /// </summary>
        private Debounce _debouncer;
        private ImageButton _fabButton;
        private Viewer _homePreview;
        private RelativeLayout _host;
        private IMenu _menu;
        /// <summary>
        /// Created only for users who have not upgraded; it stays null otherwise, which ShowAd
        /// reports as no ad shown.
        /// </summary>
        private PopupMoney _popupMoney;
        private Toolbar _toolBar;
        private WallpaperClient _wallpaperClient;
        private SmoothProgressBar _progressBar;
        /// <summary>
        /// True while a postponed shared-element return transition is waiting for the preview
        /// image; LoadPreviewImage then resumes the transition instead of fading.
        /// </summary>
        private bool resumeTransition;
        private int i;
        /// <summary>
        /// Set once the showcase starts, so a later OnResume does not start the tutorial again
        /// before HomeHowToShown is recorded.
        /// </summary>
        private bool _showCaseRunning;
        private const int overlayId = 123456;
        /// <summary>
        /// Tutorial overlay; created in EnterTutorialMode and removed from _host in
        /// ExitTutorialmode.
        /// </summary>
        View overlay;

        /// <summary>
        /// Must run before Prepare and HookEvents, since both dereference these fields; Init calls
        /// it first.
        /// </summary>
        public void GetViews()
        {
            _fabButton = FindViewById<ImageButton>(Resource.Id.fabCreateWallpaper);
            _homePreview = FindViewById<Viewer>(Resource.Id.ivHomePreview);
            _host = FindViewById<RelativeLayout>(Resource.Id.homeHost);
            _progressBar = FindViewById<SmoothProgressBar>(Resource.Id._progresBar);
        }

        public void HookEvents()
        {
            _fabButton.Click += OnFabClicked;
            _homePreview.LongClick += OnPreviewLongClicked;
        }

        public override void OnUserInteraction()
        {
            base.OnUserInteraction();

            _debouncer?.Stop();
            _debouncer?.Dispose();
        }

        /// <summary>
        /// Opens the full preview with a 250 ms shared transition from the home Viewer.
        /// </summary>
        void OnPreviewLongClicked(object sender, View.LongClickEventArgs e)
        {
            PreviewHelper.RequestOptions request = new PreviewHelper.RequestOptions()
            {
                Activity = this,
                RequstingActivity = ActivityType.MainHome,
                SharedTransitionDuration = 250,
                Viewer = _homePreview
            };

            PreviewHelper.OpenPreview(request);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_main, menu);

            _menu = menu;

            // Hides the last menu item for upgraded users, which assumes the upgrade action is the
            // last item of menu_main.
            if (UpgradeHelper.HasUpgraded) _menu.GetItem(_menu.Size() - 1).SetVisible(false);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;

            switch (id)
            {
                case Resource.Id.action_setWalpaper:

                    // Fire-and-forget async call; the menu handler returns at once while the
                    // wallpaper is being set.
                    SetAcync();

                    return true;

                case Resource.Id.action_editWallpaper:

                    var editorIntent = new Intent(this, typeof(EditorActivity));
                    // Passes the preview's corner radius so the editor can draw the image with the
                    // same rounding.
                    editorIntent.PutExtra("CornerValue", _homePreview.CornerRadius);
                    var transitionName = GetString(Resource.String.Transition_PreView);
                    // The preview view and Transition_PreView name form the shared element the
                    // editor animates from.
                    var optionsCompat =
                        ActivityOptions.MakeSceneTransitionAnimation(this, _homePreview, transitionName);

                    StartActivity(editorIntent, optionsCompat.ToBundle());
                    return true;

                case Resource.Id.action_history:
                    StartActivity(new Intent(this, typeof(HistoryActivity)));
                    return true;

                case Resource.Id.action_settings:

                    StartActivity(new Intent(this, typeof(SettingsActivity)),
                        ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle());

                    return true;

                case Resource.Id.action_upgrade:
                    ;

                    var options = ActivityOptions.MakeSceneTransitionAnimation(this).ToBundle();

                    // Request code 110 is the value OnActivityResult checks to detect the upgrade
                    // screen returning.
                    StartActivityForResult(new Intent(this, typeof(UpgradeActivity)), 110, options);

                    return true;
            }


            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Listener callback; _menu is only assigned in OnCreateOptionsMenu, so this expects the
        /// options menu to exist already.
        /// </summary>
        public void OnUpgradeComplete(bool HasUpgraded)
        {
            if (HasUpgraded) _menu.FindItem(Resource.Id.action_upgrade).SetVisible(false);
        }

        /// <summary>
        /// With resumeTransition true, the image loads directly and the postponed enter transition
        /// resumes when loading finishes; otherwise the preview fades out, reloads and fades back
        /// in.
        /// </summary>
        public void LoadPreviewImage(bool resumeTransition)
        {
            if (resumeTransition)
            {
                // Cleared first so any later reload takes the fade path.
                this.resumeTransition = false;

                ImageLoader.Load(this, _homePreview, "StupWallpaper.png", true,
                    () => { StartPostponedEnterTransition(); });
            }
            else
            {
                _homePreview.FadeOut((sender, args) =>
                {
                    ImageLoader.Load(this, _homePreview, "StupWallpaper.png", true, () => { _homePreview.FadeIn(); });
                });
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // HasUpgraded is checked as well as Result.Ok, so the item stays visible unless the
            // upgrade actually took effect.
            if (requestCode == 110 && resultCode == Result.Ok)
                if (UpgradeHelper.HasUpgraded)
                {
                    _menu.GetItem(_menu.Size() - 1).SetVisible(false);
                }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            try
            {
                SetContentView(Resource.Layout.activity_main);
            }
            catch (Exception e)
            {
                throw;
            }

            _toolBar = FindViewById<Toolbar>(Resource.Id.toolBar);

            SetSupportActionBar(_toolBar);

            // Back behaves normally until EnterTutorialMode swaps this delegate.
            BackPressedAction = RegularBackPressed;
            
            // When another activity opens, the FAB slides out at the bottom and the title bar at
            // the top over 600 ms.
            TransitionSet exitTransition = new TransitionSet();

            Slide slideBottom = new Slide(GravityFlags.Bottom);

            slideBottom.AddTarget(Resource.Id.fabCreateWallpaper);

            Slide slideTop = new Slide(GravityFlags.Top);

            slideTop.AddTarget(Resource.Id.titleBar);

            exitTransition.AddTransition(slideBottom);

            exitTransition.AddTransition(slideTop);

            exitTransition.SetDuration(600);

            Window.ExitTransition = exitTransition;

            Init();
        }

        public override void OnActivityReenter(int resultCode, Intent data)
        {
            base.OnActivityReenter(resultCode, data);

            // Holds the return transition until the image is ready. Every path must end in
            // StartPostponedEnterTransition, either here or from the image-load callback, or the
            // activity stays frozen.
            PostponeEnterTransition();

            resumeTransition = true;

            // Comparing to true turns null data or a missing extra into false.
            var returnedFromEditor = data?.GetBooleanExtra("IsEditor", false) == true;

            // For example, returning from history gives returnedFromEditor false, so the
            // transition resumes at once with no reload.
            if (!RefreshManager.IsRefreshNeeded || !returnedFromEditor)
            {
                StartPostponedEnterTransition();
                resumeTransition = false;
                return;
            }

            // Update calls LoadPreviewImage(true), whose load callback resumes the postponed
            // transition.
            Update();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Runs on every resume; ShowTutorial itself returns early once the tutorial was shown
            // or is running.
            ShowTutorial();

            if (RefreshManager.IsCreateNeeded)
            {
                // Reset before creating so the next resume does not create again; the bound is
                // refreshed with the current dimensions before the FAB tap is simulated.
                RefreshManager.IsCreateNeeded = false;
                var size = DimensionInfo.GetDimension();
                _wallpaperClient.WallpaperBound = new WallpaperBound { Height = size.Height, Width = size.Width };
                OnFabClicked(_fabButton, EventArgs.Empty);
            }
        }


        private void OnDebounceComplete()
        {
            _showCaseRunning = true;
            StartShowCase();
        }

        private void Init()
        {
            GetViews();
            Prepare();
            HookEvents();

            var size = DimensionInfo.GetDimension();

            // OnComplete fires when a wallpaper has been generated; the bound gives the target
            // size read from DimensionInfo.
            _wallpaperClient = new WallpaperClient(this)
            {
                OnComplete = OnWallpaperCreated,
                WallpaperBound = new WallpaperBound
                {
                    Height = size.Height,
                    Width = size.Width
                }
            };

            // Recreating the activity calls this again, and StartHandler's unsubscribe-first keeps
            // one subscription per event.
            var exceptionMonitor = new GlobalExceptionHanlder();
            exceptionMonitor.StartHandler();
        }

        void InitMonetization()
        {
            /* Show pop ups if user has not upgraded */

            if (UpgradeHelper.HasUpgraded)
                return;

            // Not shown when the user has upgraded, because of the early return above.
            _popupMoney = PopupMoney.CreateInstance(this, false);

            VideoMoneyInit();
        }

        /// <summary>
        /// The cast requires the FAB's drawable to be an AnimatedVectorDrawable; any other drawable
        /// throws InvalidCastException.
        /// </summary>
        private void NextButtonAnimation()
        {
            ((AnimatedVectorDrawable) _fabButton.Drawable).Start();
        }

        private void OnFabClicked(object sender, EventArgs e)
        {
            NextButtonAnimation();


            // OnPreWallpaper receives the colors before generation starts; the end of generation
            // arrives through the client's OnComplete, OnWallpaperCreated.
            _wallpaperClient.CreateWallpaper(CreateType.Home, false, false, OnPreWallpaper);
        }


        public void OnPreWallpaper(string[] colors)
        {
            ((SmoothProgressDrawable) _progressBar.IndeterminateDrawable).SetColorStrings(colors);

            _progressBar.Show();
        }


        /// <summary>
        /// Fades the old image out, loads the new file, then hides the progress bar and fades in.
        /// The refresh flag is cleared right away, before the load finishes.
        /// </summary>
        private void OnWallpaperCreated()
        {
            _homePreview.FadeOut((sender, args) =>
            {
                ImageLoader.Load(this, _homePreview, "StupWallpaper.png", true, () =>
                {
                    _progressBar.Hide();
                    _homePreview.FadeIn();
                });
            });

            RefreshManager.IsRefreshNeeded = false;
        }

        private void Prepare()
        {
            // The corner radius dimension is truncated to whole pixels for the outline provider.
            var cornerRadius = (int)Resources.GetDimension(Resource.Dimension.card_view_corner_radius);

            _homePreview.OutlineProvider = new Viewer.RoundedOutlineProvider(true, cornerRadius);

            _homePreview.ImageName = "StupWallpaper.png";

            var transition = new Fade();

            transition.SetDuration(350);

            // Starting the delayed transition before the visibility change lets the preview fade
            // in over 350 ms.
            TransitionManager.BeginDelayedTransition(_host, transition);

            _homePreview.Visibility = ViewStates.Visible;

            
            /* Check if there is an application crash */

            if (VersionInfo.CurrentVersion.Type == VersionType.Alpha)
                LogHelper.ChekForException(this);
            

            // The first load has no completion callback because no transition or progress bar
            // waits on it.
            ImageLoader.Load(this, _homePreview, "StupWallpaper.png", true, null);

            InitMonetization();
        }

        private async void SetAcync()
        {
            // ShowAd is handed to the client as a callback whose bool result reports whether a
            // popup appeared.
            await _wallpaperClient.SetWallpaperAsync(this, "StupWallpaper.png", true, ShowAd);
        }

        private bool ShowAd()
        {
            // Comparing to true maps a null popup, as for upgraded users, to false.
            return _popupMoney?.Show() == true;
        }

        private void ShowTutorial()
        {
            if (HowToStatus.HomeHowToShown || _showCaseRunning)
                return;

            StartTutorial();
        }

        /// <summary>
        /// Passed to HomeShowcases as OnShowcaseComplete, so it runs after the last spotlight is
        /// dismissed.
        /// </summary>
        public void ExitTutorialmode()
        {
            _host.RemoveView(overlay);
            BackPressedAction = RegularBackPressed;
        }

        /// <summary>
        /// Swapped between RegularBackPressed and TutorialBackPressed; OnBackPressed only invokes
        /// whatever is assigned.
        /// </summary>
        public Action BackPressedAction;

        void RegularBackPressed()
        {
            base.OnBackPressed();
        }
        /// <summary>
        /// Empty, so back presses do nothing while the tutorial runs.
        /// </summary>
        void TutorialBackPressed() { }

        public override void OnBackPressed()
        {
            BackPressedAction?.Invoke();
        }
        private void EnterTutorialMode()
        {
            // The overlay is white with alpha 0, so it is invisible. It is raised by 6 dp of
            // elevation above other host children and sized to match the parent.
            BackPressedAction = TutorialBackPressed;

            overlay = new View(this);
            var color = Color.ParseColor("#ffffff");

            // Color is a struct, so this changes only the local copy used for the background.
            color.A = 0;

            overlay.Background = new Android.Graphics.Drawables.ColorDrawable(color);
            overlay.Alpha = 1f;
            overlay.Elevation = Utility.DipToPixel(this, 6);
            overlay.Id = overlayId;
            _host.AddView(overlay);

            RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams(
                ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

            overlay.LayoutParameters = layoutParams;

            // The overlay's touch handler is subscribed here and unsubscribed in
            // RemoveTouchEventFromOverlay.
            AddTouchEventToOverlay();
        }

        public void OverlayTouched(object sender, View.TouchEventArgs args)
        {
        }

        public void AddTouchEventToOverlay()
        {
            overlay.Touch += OverlayTouched;
        }
        public void RemoveTouchEventFromOverlay()
        {
            overlay.Touch -= OverlayTouched;
        }
        /// <summary>
        /// An async void chain: it enters tutorial mode, waits one second, then starts the showcase
        /// on the awaiting context.
        /// </summary>
        private async void StartTutorial()
        {
            HowToStatus.HowToPremitted = true;

            EnterTutorialMode();

            await Task.Delay(1000);

            OnDebounceComplete();
        }

        private void StartShowCase()
        {
            StopDebouncer();

            // The order must match HomeShowcases indexing: 0 create, 1 edit, 2 set, 3 preview.
            var controls = new[]
            {
                _fabButton,
                GetTitlebarActionView(1),
                GetTitlebarActionView(0),
                _homePreview
            };

            new HomeShowcases(this, controls)
            {
                OnShowcaseComplete = ExitTutorialmode
            }.StartNormalShowCase();
        }

        private void StopDebouncer()
        {
        }

        /// <summary>
        /// Only reloads when RefreshManager asks for it, then clears the flag so the next reentry
        /// does not reload again.
        /// </summary>
        private void Update()
        {
            if (RefreshManager.IsRefreshNeeded)
            {
                LoadPreviewImage(resumeTransition);
                /* reset the flag */
                RefreshManager.IsRefreshNeeded = false;
            }
        }

        private void VideoMoneyInit()
        {
            // Reads the saved category as a WallpaperType; only premium categories create the
            // VideoMoney instance.
            var type = (WallpaperType) AppSettings.RetriveInt(SettingKeys.SelectedCategory);

            if (!WallpaperTypeHelper.IsPremium(type))
                return;

            VideoMoney.CreateInstance(this);
        }
    }
}
