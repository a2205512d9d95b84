/*
 * Builds the wallpaper history screen. After a short delay it looks up its views and reads the
 * WallpaperHistory setting. It then either shows an error panel in place of the recents list, or
 * lays out the currently-set preview and a two-column grid of recent images. HistoryHelper
 * supplies the list, RecentImagesAdapter and RecentViewDecorator render and space it, and
 * HistoryErrorView fills the empty state. The hasCurrentlySet flag is shared by PrepareUi,
 * UpdatePreviewImage and the preview click handler. OnResume refreshes the preview when
 * VariableInstances.CurrentlySetChanged has been raised, handlers are hooked only after the views
 * are found, and OnDestroy unhooks the same handlers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.Transitions;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Controls;
using Syravo.Core;
using Syravo.Preview;
using View = Android.Views.View;

namespace Syravo.History
{
    [Activity(Label = "HistoryActivity", Exported = true, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme.History", Name = "com.norlalin.stupisscreens.History")]
    public class HistoryActivity : AppCompatActivity
    {
        /// <summary>
        /// Gap between grid cells in dp; it is converted to pixels before it reaches the cell-size
        /// math and the decorator.
        /// </summary>
        private const int RecentImageSpace = 16;

        private RecyclerView.Adapter
            _adapter;

        private ImageButton _backButton, recentlyCreatedsecondBack;
        private CollapsingToolbarLayout _collapsingToolbarLayout;

        private Viewer _currentlySet;

        private View currentlySetEmptyView, recentlyCreatedSectionTitle;
        private TextView _historyTitleText;
        private RecyclerView.LayoutManager _layoutManager;
        private int _recentHostFlagCached;
        private RelativeLayout _recentsHost;
        private RecyclerView _recyclerView;
        private LinearLayout _topbarHost;
        /// <summary>
        /// Set once a currently-set wallpaper file is found or loaded; it gates preview taps and
        /// the one-time top-bar restyle in UpdatePreviewImage.
        /// </summary>
        private bool hasCurrentlySet;
        private ViewGroup host;
        private bool isTrunedOn;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_history);

            var exitTransition = this.Window.ExitTransition;
            var enter = this.Window.EnterTransition;

            // Not awaited: the rest of setup runs after a 50 ms delay, so lifecycle callbacks such
            // as OnResume can run before any view field is assigned.
            DoWithDelay();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Raised outside this activity when the current wallpaper changes and cleared here, so
            // the preview reloads once per change; passing false also lets UpdatePreviewImage
            // switch the top bar to its overlay look if there was no wallpaper before.
            if (VariableInstances.CurrentlySetChanged)
            {
                UpdatePreviewImage(false);
                VariableInstances.CurrentlySetChanged = false;
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Removes the same handlers HookHandler added, so the views no longer call into this
            // activity after it is destroyed.
            _backButton.Click -= OnBackClicked;
            _currentlySet.Click -= OnCurrentlySetClicked;
            recentlyCreatedsecondBack.Click -= RecentlyCreatedsecondBack_Click;
        }

        /// <summary>
        /// Yields null when HistoryHelper finds no history, and PrepareUi treats null as the empty
        /// state; the initial empty list is replaced by the out parameter.
        /// </summary>
        private static List<RecentFile> PrepareRecentImages()
        {
            var list = new List<RecentFile>();

            var helper = new HistoryHelper();
            helper.HistoryData(out list);

            return list;
        }

        /// <summary>
        /// Only hasRecentImages changes the result: white background when there are none, otherwise
        /// the parsed colour, applied to both the top bar and the collapsing toolbar; the title and
        /// back icon are black either way.
        /// </summary>
        private void ChangeTitleSection(bool hasRecentImages, bool addEmptyState)
        {
            var color = !hasRecentImages
                ? Color.White
                : Color.ParseColor("#f2f2f3");

            _historyTitleText.SetTextColor(Color.Black);
            _backButton.SetColorFilter(Color.Black);
            _topbarHost.Background = new ColorDrawable(color);

            _collapsingToolbarLayout.Background = new ColorDrawable(color);
        }

        private async void DoWithDelay()
        {
            await Task.Delay(50);
            GetViews();

            // When this setting is false, the turned-off panel is shown and no history is loaded.
            isTrunedOn = AppSettings.RetriveBool("WallpaperHistory");

            if (!isTrunedOn)
            {
                ShowEmphty(true);
            }
            else
            {
                PrepareUi();
            }

            // Runs on both branches, so the back buttons also work over the error panel; GetViews
            // must have run first.
            HookHandler();
        }

        private void GetViews()
        {
            host = FindViewById<ViewGroup>(Resource.Id.main_layout);

            _backButton = FindViewById<ImageButton>(Resource.Id.historyTitleBack);
            _topbarHost = FindViewById<LinearLayout>(Resource.Id.historyTopBarHost);
            _currentlySet = FindViewById<Viewer>(Resource.Id.historyLastSet);
            _recentsHost = FindViewById<RelativeLayout>(Resource.Id.historyRecentsHost);
            _recyclerView = FindViewById<RecyclerView>(Resource.Id.recentRecyclerView);
            _historyTitleText = FindViewById<TextView>(Resource.Id.historyTitleText);
            _collapsingToolbarLayout = FindViewById<CollapsingToolbarLayout>(Resource.Id.collapsing_toolbar);
            recentlyCreatedSectionTitle = FindViewById<View>(Resource.Id.recentlyCreatedSectionTitle);
            recentlyCreatedsecondBack = FindViewById<ImageButton>(Resource.Id.recentlyCreatedsecondBack);

            _recyclerView.HasFixedSize = true;
            _currentlySet.TurnOffRootClickAction = true;
        }

        private void HookHandler()
        {
            _backButton.Click += OnBackClicked;
            _currentlySet.Click += OnCurrentlySetClicked;
            recentlyCreatedsecondBack.Click += RecentlyCreatedsecondBack_Click;
        }

        private void PrepareAndShowRecentImages(List<RecentFile> items)
        {
            recentlyCreatedSectionTitle.Animate().SetStartDelay(250).Alpha(1f);

            // Two spans in vertical orientation (1).
            _layoutManager = new StaggeredGridLayoutManager(2, 1);
            _recyclerView.SetLayoutManager(_layoutManager);

            var space = Utility.DipToPixel(this, RecentImageSpace);

            var width = AppSettings.RetriveInt(SettingKeys.RootViewWidth);
            const float imageToScreenRatio = 1.75f;

            // The two columns share the root width less one gap, and the height keeps a 1.75
            // ratio: a 1080 px root with a 32 px gap gives 524 x 917 px cells.
            var imageWidth = (width - space) / 2;
            var imageHeight = (int) (imageWidth * imageToScreenRatio);

            // The decorator is given items.Count so it can find the trailing placeholder and give
            // it the bottom inset.
            _recyclerView.AddItemDecoration(new RecentViewDecorator(space, items.Count, imageHeight));
            _adapter = new RecentImagesAdapter(items, imageWidth, imageHeight);
            _recyclerView.SetAdapter(_adapter);

            _recentsHost.ClipToOutline = true;
            _recyclerView.ClipToOutline = true;
        }

        private void PrepareUi()
        {
            var screenHeight = AppSettings.RetriveInt(SettingKeys.RootViewHeight);
            // The preview takes 35% of the stored root height, e.g. 672 px of 1920;
            // RecentImagesTitleBehaviour2 uses the same figure for its start position.
            var previewHeight = (int) (0.35f * screenHeight);
            var statusBarHeight = ViewBoundInfos.StatusBarHeight(this);

            var viewerParams = (RelativeLayout.MarginLayoutParams) _currentlySet.LayoutParameters;
            viewerParams.Height = previewHeight;
            // A negative top margin equal to the status bar height pulls the preview up under the
            // status bar.
            viewerParams.SetMargins(0, -statusBarHeight, 0, 0);

            hasCurrentlySet = false;
            var hasHistory = false;
            var recents = PrepareRecentImages();

            // HistoryHelper returns a list only when history exists, so null alone marks the empty
            // case.
            if (recents != null)
                hasHistory = true;

            var fileHelper = new FileHelper();
            hasCurrentlySet = fileHelper.CheckFile("StupRecentlySetWallpaper");

            if (!hasHistory)
            {
                ShowEmphty(false);
                return;
            }

            // Passing true returns right after loading the image and leaves the top bar styling to
            // the steps below.
            if (hasHistory && hasCurrentlySet)
            {
                UpdatePreviewImage(true);
            }


            var slideAndFadeSupport = new SlideAndFadeSupport(GravityFlags.Bottom);
            slideAndFadeSupport.SetDuration(350);

            var rootAppbar = FindViewById<ViewGroup>(Resource.Id.history_appbar_layout);
            // Each BeginDelayedTransition records the current state under its root, and the
            // visibility and layout changes made after it are animated on the next frame.
            TransitionManager.BeginDelayedTransition(rootAppbar, slideAndFadeSupport);

            var transition = new RecentImageSectionTransition(400);
            TransitionManager.BeginDelayedTransition(host, transition);

            //history lastset animation
            _currentlySet.Visibility = ViewStates.Visible;
            TransitionManager.BeginDelayedTransition(rootAppbar, slideAndFadeSupport);
            _topbarHost.Visibility = ViewStates.Visible;

            // With no current wallpaper, the title section gets a solid background because no
            // image sits behind it.
            if (!hasCurrentlySet)
            {
                ChangeTitleSection(hasHistory, true);
            }

            TransitionManager.BeginDelayedTransition(host, transition);
            PrepareAndShowRecentImages(recents);
        }

        /// <summary>
        /// Replaces the recents list with a HistoryErrorView, of type TurnedOff when turnedOff is
        /// true and Empty otherwise. The top bar is made solid and non-collapsing, the recents host
        /// is removed from its CoordinatorLayout, and the app bar's outline provider is cleared.
        /// </summary>
        private void ShowEmphty(bool turnedOff)
        {
            _topbarHost.Visibility = ViewStates.Visible;
            ChangeTitleSection(false, false);

            StopScrollEffects();

            // The recents host's parent must be a CoordinatorLayout, or this cast throws.
            var parent = (CoordinatorLayout) _recentsHost.Parent;
            parent.Background = new ColorDrawable(Color.White);
            parent.RemoveView(_recentsHost);
            ((AppBarLayout) _collapsingToolbarLayout.Parent).OutlineProvider = null;

            var type = turnedOff ? HistoryErrorView.Type.TurnedOff : HistoryErrorView.Type.Empty;
            new HistoryErrorView(this.LayoutInflater, parent, type);
        }

        private void StopScrollEffects()
        {
            // Zero scroll flags stop the collapsing toolbar from scrolling away; the previous
            // flags are kept in _recentHostFlagCached.
            var scrollFlagParams = (AppBarLayout.LayoutParams) _collapsingToolbarLayout.LayoutParameters;
            _recentHostFlagCached = scrollFlagParams.ScrollFlags;
            scrollFlagParams.ScrollFlags = 0;
            _collapsingToolbarLayout.LayoutParameters = scrollFlagParams;
        }

        private void UpdatePreviewImage(bool fromOnStart)
        {
            // OnResume can reach this before the delayed GetViews has assigned the viewer.
            if (_currentlySet == null)
                return;

            // Decodes at 70% of the viewer's current size; before the viewer is measured, its
            // Width and Height are 0.
            ImageLoader.Loadhist(this, _currentlySet, "StupRecentlySetWallpaper", (int) (_currentlySet.Width * 0.7f), (int) (_currentlySet.Height * 0.7f));

            _currentlySet.ImageName = "StupRecentlySetWallpaper";

            if (fromOnStart)
                return;

            // One-time switch from the empty-state look to the overlay look: a flat, transparent
            // top bar with white title and icon, and the empty view removed from the collapsing
            // toolbar.
            if (!hasCurrentlySet)
            {
                _topbarHost.Elevation = 0;
                _historyTitleText.SetTextColor(Color.White);
                _backButton.SetColorFilter(Color.White);
                _topbarHost.Background = new ColorDrawable();
                _collapsingToolbarLayout.RemoveView(currentlySetEmptyView);

                hasCurrentlySet = true;
            }
        }
        
        private async void OnBackClicked(object sender, System.EventArgs e)
        {
            // Disabling the button for the 130 ms delay stops repeated taps from calling
            // OnBackPressed more than once.
            _backButton.Enabled = false;
            await Task.Delay(130);
            this.OnBackPressed();
            _backButton.Enabled = true;
        }
        
        private async void OnCurrentlySetClicked(object sender, System.EventArgs e)
        {
            // There is nothing to preview until a currently-set wallpaper exists.
            if (!hasCurrentlySet)
                return;

            // Clickable is cleared while the preview opens, so a second tap cannot open it twice.
            _currentlySet.Clickable = false;
            await Task.Delay(10);
            PreviewHelper.OpenPreview(new PreviewHelper.RequestOptions() { Activity = this, Viewer = _currentlySet, RequstingActivity = 4 , SharedTransitionDuration = 400 });
            _currentlySet.Clickable = true;
        }
        
        /// <summary>
        /// Same guarded back behaviour as OnBackClicked, for the second back button.
        /// </summary>
        private async void RecentlyCreatedsecondBack_Click(object sender, System.EventArgs e)
        {
            recentlyCreatedsecondBack.Enabled = false;
            await Task.Delay(130);
            this.OnBackPressed();
            recentlyCreatedsecondBack.Enabled = true;
        }
        
        /// <summary>
        /// Fade and slide run together: with 400 ms, the slide spans 0 to 400 ms, while the fade
        /// starts at 200 ms and lasts 200 ms, so items slide before they become visible.
        /// </summary>
        private class RecentImageSectionTransition : TransitionSet
        {
            public RecentImageSectionTransition(int duration)
            {
                SetOrdering(OrderingTogether);

                SetDuration(duration);

                var fadeUp = new Fade().SetStartDelay(duration / 2).SetDuration(duration / 2);
                var slide = new Slide().SetDuration(duration);

                AddTransition(fadeUp);
                AddTransition(slide);
            }
        }
    }
}
