/*
 * Runs a portrait wallpaper editor screen: a preview image, a bottom sheet of editor tools driven
 * by the shared Singleton.EditorNavigation, and buttons that ask the static WallpaperClient to
 * render a new wallpaper. OnCreate sets the result intent, postpones and configures the window
 * transitions, and builds the client and updater. The first OnStart then finds the views, wires
 * the handlers, opens the category tool, reveals the bottom sheet and may start the first-run
 * tutorial. During rendering the client passes colours to OnPreWallpaper, which tints and shows
 * the progress bar, and on completion OnWallpaperCreated reloads the preview. Back presses go
 * through the swappable BackPressedAction, which the tutorial replaces while its overlay is on
 * screen.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.Transitions;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Syravo.Controls;
using Syravo.Core;
using Syravo.Editor.Fragments.Editor;
using Syravo.Facade;
using Syravo.Preview;
using Syravo.Showcase;
using Java.Lang;
using Syravo.Monetization;

namespace Syravo.Editor
{
    [Activity(Label = "EditorActivity", Theme = "@style/AppTheme.Editor", ScreenOrientation = ScreenOrientation.Portrait)]
    public class EditorActivity : AppCompatActivity , IOnUpgradeListener
    {
        // Public Fields

        public static WallpaperClient WallpaperClient;

        /// <summary>
        /// Built in OnCreate with CreateAndUpdatePreview as its action, so whatever triggers the
        /// updater starts an editor render.
        /// </summary>
        public WallpaperUpdater WallpaperUpdater;

        // private fields

        private const int Delay = 1000;

        /// <summary>
        /// Upper bound for retryCount; StartShowCase stops incrementing once the count reaches it.
        /// </summary>
        private const int maxRetry = 5;

        private const int showcaseAlpha = 230;

        private const int ShowCaseInteractionDelay = 5000;

        private ExtendedLinearLayout _bottomsheet;

        private ImageButton _closeButton;

        private FloatingActionButton _fabNextButton;

        /// <summary>
        /// Set only for the span of one synchronous call to EditorContentReavealOrHide, so a toggle
        /// entered during that call returns early.
        /// </summary>
        private bool _isHiding;

        private RelativeLayout _mainLayout;

        private Viewer _preview;

        private LinearLayout _titleLayout;

        public TimeSpan GetsureShowCaseInterval { get; private set; }

        /// <summary>
        /// Checked and set around the render request in OnNextClicked.
        /// </summary>
        private bool clientBusy;

        /// <summary>
        /// Set once the user opens the colour tool; after that StartShowCase never starts the
        /// showcase in this activity instance.
        /// </summary>
        private bool editorNavigationRequested;

        /// <summary>
        /// Makes the view lookup and UI setup in OnStart run only on the first start of this
        /// instance.
        /// </summary>
        private bool prepared;

        private int retryCount;

        private SmoothProgressBar _progressBar;

        private FrameLayout _editorToolsFrame;

        /// <summary>
        /// What OnBackPressed invokes: RegularBackPressed normally, TutorialBackPressed while the
        /// tutorial overlay is present.
        /// </summary>
        public Action BackPressedAction;

        //overlay

        private const int overlayId = 123456;

        /// <summary>
        /// Full-screen transparent view that EnterTutorialMode adds to _mainLayout and
        /// ExitTutorialmode removes.
        /// </summary>
        private View overlay;

        /// <summary>
        /// True from the start of a hide/show toggle until the last animation callback of
        /// HideEditorContents or ShowEditorContents clears it; while true, further toggles are
        /// ignored.
        /// </summary>
        private bool editorContentAnimationRunning;

        /// <summary>
        /// Requests an editor render with both boolean options false, routing the colour callback
        /// to OnPreWallpaper.
        /// </summary>
        public void CreateAndUpdatePreview()
        {
            WallpaperClient.CreateWallpaper(CreateType.Editor, false, false, OnPreWallpaper);
        }

        /// <summary>
        /// The cast requires the bar's indeterminate drawable to be a SmoothProgressDrawable; the
        /// render's colour strings tint it before the bar appears.
        /// </summary>
        public void OnPreWallpaper(string[] colors)
        {
            ((SmoothProgressDrawable)_progressBar.IndeterminateDrawable).SetColorStrings(colors);

            _progressBar.Show();
            
        }

        /// <summary>
        /// InitToolsNavigation returns early when the navigation is already bound, so calling it
        /// here and from GetViews binds it once; after a detach nulls the singleton, this rebuilds
        /// it.
        /// </summary>
        public override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();

            InitToolsNavigation();
        }

        /// <summary>
        /// The base implementation is not called, so the screen closes only if the current
        /// BackPressedAction finishes it.
        /// </summary>
        public override void OnBackPressed() {

            if (RefreshManager.IsRefreshNeeded) {
                // Set before the delegate runs so the exit transition flag is in place if the
                // delegate finishes the activity.
                EditorTransitionHelper.ShouldPostopenExitTransition = true;
            }
            BackPressedAction?.Invoke();
        }
        /// <summary>
        /// With the tools visible and a non-empty fragment back stack, back pops one tool;
        /// otherwise, including while the tools are hidden, the activity finishes with its return
        /// transition.
        /// </summary>
        public void RegularBackPressed()
        {
            if (!Singleton.EditorNavigation.IsEditorContentHidden && Singleton.EditorNavigation.manager.BackStackEntryCount > 0)
            {
                Singleton.EditorNavigation.StepBack();
                return;
            }

            FinishAfterTransition();
        }

       
        /// <summary>
        /// While this is the BackPressedAction, back presses do nothing.
        /// </summary>
        public void TutorialBackPressed() {
            
        }


        public override void OnDetachedFromWindow()
        {
            base.OnDetachedFromWindow();
            // Cleared so the next attach builds a fresh navigation object bound to that activity's
            // fragment manager and views.
            Singleton.EditorNavigation = null;
        }

        /// <summary>
        /// The preview fades out, reloads its image, and only after the load completes is the
        /// progress bar hidden and the preview faded back in.
        /// </summary>
        public void OnWallpaperCreated()
        {

            _preview.FadeOut((sender, args) =>
            {

                ImageLoader.Load(this, _preview, "StupWallpaper.png", true, () =>
                {
                    _progressBar.Hide();
                    _preview.FadeIn();
                });


            });
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Views are looked up later in OnStart, after this layout is set.
            SetContentView(Resource.Layout.layout_editor);

            BackPressedAction = RegularBackPressed;

            var intent = new Android.Content.Intent();
            // The result is set up front, so any later finish reports Ok with the IsEditor extra
            // set to true.
            intent.PutExtra("IsEditor",true);

            SetResult( Result.Ok,intent);

            // The enter transition waits until PrepareUi has loaded the preview image, so the
            // shared element animates onto a loaded picture.
            PostponeEnterTransition();
            ConfigourTransition();

            prepared = false;

            // The client is static, so it is created here per activity and set to null again in
            // OnDestroy.
            WallpaperUpdater = new WallpaperUpdater(CreateAndUpdatePreview);
            // Item1 becomes the wallpaper width and Item2 the height.
            var dimension = DimensionInfo.GetDimension();
            WallpaperClient = new WallpaperClient(this)
            {
                OnComplete = OnWallpaperCreated,
                WallpaperBound = new WallpaperBound(){Height = dimension.Item2,Width = dimension.Item1},
            };
        }

        /// <summary>
        /// Sets 350 ms window transitions: enter and exit slide in from the bottom while fading,
        /// the shared preview animates its corner radius from the launching intent's value to 0,
        /// and return is a bottom slide without a fade.
        /// </summary>
        private void ConfigourTransition()
        {
            var duration = 350;

            // TransitionFinal

            var TransitionFinal = new Android.Transitions.TransitionSet();

            var slide = new Android.Transitions.Slide(GravityFlags.Bottom);
            TransitionFinal.AddTransition(slide);

            var fade = new Android.Transitions.Fade();
            TransitionFinal.AddTransition(fade);

            // The system bar backgrounds are excluded so they stay put while the content slides.
            TransitionFinal.ExcludeTarget(Android.Resource.Id.StatusBarBackground, true);
            TransitionFinal.ExcludeTarget(Android.Resource.Id.NavigationBarBackground, true);

            TransitionFinal.SetInterpolator(
                Android.Views.Animations.AnimationUtils.LoadInterpolator(this, Android.Resource.Interpolator.LinearOutSlowIn)
            );
            TransitionFinal.SetDuration(duration);

            Window.EnterTransition = TransitionFinal;
            Window.ExitTransition = TransitionFinal;

            //shared element enter

            var share_enter = new PreviewImageSharedTransition(this, null);

            // The start radius comes from the launching intent, or -1 when the extra is absent;
            // the end radius is 0.
            var changeCorners = new ChangeCorners(Intent.GetIntExtra(EditorTransitionHelper.CornerValueName, -1), 0);

            share_enter.AddTransition(changeCorners);

            share_enter.SetInterpolator(Android.Views.Animations.AnimationUtils.LoadInterpolator(this, Android.Resource.Interpolator.FastOutSlowIn));

            share_enter.SetDuration(duration);

            Window.SharedElementEnterTransition = share_enter;

            // transition return

            var re_enter = new Android.Transitions.Slide(GravityFlags.Bottom);
            re_enter.SetInterpolator(Android.Views.Animations.AnimationUtils.LoadInterpolator(this, Android.Resource.Interpolator.FastOutLinearIn));
            re_enter.SetDuration(duration);

            re_enter.ExcludeTarget(Android.Resource.Id.StatusBarBackground, true);
            re_enter.ExcludeTarget(Android.Resource.Id.NavigationBarBackground, true);

            Window.ReturnTransition = re_enter;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            WallpaperClient = null;
        }

        /// <summary>
        /// Once prepared is set, later starts, for example after returning from the preview, skip
        /// setup and the tutorial check.
        /// </summary>
        protected override async void OnStart()
        {
            base.OnStart();
            if (prepared)
            {
                return;
            }
               

                GetViews();
                PrepareUi();
                prepared = true;
               
                // Runs after prepared is set, so a restart never triggers the tutorial a second
                // time.
                ShowTutorial();
            



        }

        private void OnPreviewClicked(object sender, EventArgs e)
        {
           
            // A tap on the preview toggles the tool sheet.
            EditorContentReavealOrHide();
        }

        private void OnPreviewLongClicked(object sender, View.LongClickEventArgs e)
        {
            OpenPreview();
        }

        /// <summary>
        /// Handler for the tool bar's back button: it only pops a tool and never finishes the
        /// activity.
        /// </summary>
        private void OnBackPressed(object sender, EventArgs e)
        {
            if (Singleton.EditorNavigation.manager.BackStackEntryCount > 0)
                Singleton.EditorNavigation.StepBack();
        }

        private void Color_Click(object sender, EventArgs e)
        {
            // Recorded first so a pending showcase start sees that the user has already navigated.
            editorNavigationRequested = true;
            Singleton.EditorNavigation.Navigate(EditorTool.Color);
        }
        
        /// <summary>
        /// Puts up the tutorial overlay at once, then waits Delay (1000 ms) before checking whether
        /// the showcase can start.
        /// </summary>
        private async void Debouncer_Action()
        {
            try
            {

                EnterTutorialMode();

                await Task.Delay(Delay);

                StartShowCase();

            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public void EnterTutorialMode()
        {
            // Back presses are swallowed until ExitTutorialmode restores RegularBackPressed.
            BackPressedAction = TutorialBackPressed;
            overlay = new View(this);
            var color = Color.White;
            // White with alpha 0, so the overlay is fully transparent.
            color.A = 0;

            overlay.Background =  new Android.Graphics.Drawables.ColorDrawable(color);
            overlay.Alpha = 1f;
            // 6 dp of elevation keeps the overlay above sibling views that have lower elevation.
            overlay.Elevation = Utility.DipToPixel(this, 6);
           
            {
                // The fixed id overlayId identifies the overlay inside _mainLayout.
                overlay.Id = overlayId;
                _mainLayout.AddView(overlay);

                var layoutParams = new RelativeLayout.LayoutParams(RelativeLayout.LayoutParams.MatchParent,
                    RelativeLayout.LayoutParams.MatchParent);
                overlay.LayoutParameters = layoutParams;

                AddTouchEventToOverlay();
            }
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
        /// Which branch runs depends on IsEditorContentHidden; the animation flag stays set until
        /// the chosen method's final callback clears it.
        /// </summary>
        private void EditorContentReavealOrHide()
        {
            if (_isHiding || editorContentAnimationRunning)
            {
                return;
            }
               
            _isHiding = true;

            editorContentAnimationRunning = true;
            if (!Singleton.EditorNavigation.IsEditorContentHidden)
            {
                HideEditorContents();
            }
            else
            {
                ShowEditorContents();
            }
            _isHiding = false;


        }

        private  void FabClicked(object sender, EventArgs e)
        {

            // Passes the current hidden and colour-edit flags of the navigation, so the render
            // matches what the editor is showing.
            WallpaperClient.CreateImageForEditor(Singleton.EditorNavigation.IsEditorContentHidden,
                Singleton.EditorNavigation.IsColorEditEnabled, OnPreWallpaper);

        }


        private void GetViews()
        {
            _bottomsheet = FindViewById<ExtendedLinearLayout>(Resource.Id.editor_content);
            _fabNextButton = FindViewById<FloatingActionButton>(Resource.Id.fab_next_button);
            _closeButton = FindViewById<ImageButton>(Resource.Id.hide_editor_button);
            _mainLayout = FindViewById<RelativeLayout>(Resource.Id.main_layout);
            _titleLayout = FindViewById<LinearLayout>(Resource.Id.editor_content_title);
            
            // Clips children to the sheet's outline shape.
            _bottomsheet.ClipToOutline = true;
            _preview = FindViewById<Viewer>(Resource.Id.editorPreview);
            _progressBar = FindViewById<SmoothProgressBar>(Resource.Id.progress_bar);
            _editorToolsFrame = FindViewById<FrameLayout>(Resource.Id.editor_tools_frame);


            _closeButton.Click += OnClosedClicked;
            _fabNextButton.Click += FabClicked;

            // Must follow the assignment of _preview, because it subscribes to the preview's
            // events.
            HookEvents();

            _preview.ImageName = "StupWallpaper.png";
            // Binds the navigation before the Navigate call below, which needs its fragment
            // manager.
            InitToolsNavigation();

           

            var support = new SlideAndFadeSupport(GravityFlags.Bottom);
            
            // The delayed transition is started before the visibility change, so the title slides
            // and fades in rather than popping in.
            TransitionManager.BeginDelayedTransition(_titleLayout, support);
            _titleLayout.Visibility = ViewStates.Visible;

           var frame = FindViewById<FrameLayout>(Resource.Id.editor_tools_frame);



            Singleton.EditorNavigation.Navigate(EditorTool.Category);



            // This listener consumes every touch on the sheet itself.
            _bottomsheet.SetOnTouchListener(new BottomsheetOntouch());
           
        }

        /// <summary>
        /// Order matters: it marks the tools hidden and disables touch, slides and fades the sheet
        /// out, then expands the FAB with a circular reveal, and only when that reveal ends is the
        /// toggle unlocked.
        /// </summary>
        private void HideEditorContents()
        {
            Singleton.EditorNavigation.IsEditorContentHidden = true;
           _bottomsheet.DisableTouch = true;

            var transitionSet = EditorContentHideRevealTransition(true);
            transitionSet.AddListener(new TranistionListener()
            {
                OnTransitionEnded = () =>
                {
                    _fabNextButton.CirclularRevealEffectSynced( ViewExtensions.RevealType.Expand, 0, (s, e) =>
                    {
                        editorContentAnimationRunning = false;
                    });
                }
                
            });
            TransitionManager.BeginDelayedTransition(_bottomsheet, transitionSet );
            _bottomsheet.Visibility = ViewStates.Gone;
        }

        private void HookEvents()
        {
            _preview.Click += OnPreviewClicked;
            _preview.LongClick += OnPreviewLongClicked;
        }

        /// <summary>
        /// Creates the navigation if needed and binds it to this activity's fragment manager and
        /// tool bar views once; the IsInitiaLized flag stops repeat calls from subscribing the
        /// click handlers twice.
        /// </summary>
        private void InitToolsNavigation()
        {
            

            if (Singleton.EditorNavigation == null)
            {
                Singleton.EditorNavigation = new EditorToolsNavigation();
            }

            if (Singleton.EditorNavigation.IsInitiaLized)
            {
                return;
            }
             
            Singleton.EditorNavigation.manager = SupportFragmentManager;
            Singleton.EditorNavigation.Title = FindViewById<TextView>(Resource.Id.editor_tools_title);
            Singleton.EditorNavigation.Color = FindViewById<ImageButton>(Resource.Id.editor_tools_color);
            Singleton.EditorNavigation.Back = FindViewById<ImageButton>(Resource.Id.editor_tools_back);
            Singleton.EditorNavigation.NextButton = FindViewById<ImageButton>(Resource.Id.editor_tools_next);
            Singleton.EditorNavigation.Space = FindViewById<Space>(Resource.Id.space_vertical);
            Singleton.EditorNavigation.Color.Click += Color_Click;
            Singleton.EditorNavigation.Back.Click += OnBackPressed;
            Singleton.EditorNavigation.NextButton.Click +=OnNextClicked;

            Singleton.EditorNavigation.IsInitiaLized = true;

        }

        private void OnClosedClicked(object sender, EventArgs e)
        {
            FinishAfterTransition();
        }

        /// <summary>
        /// Issues the same render request as FabClicked, wrapped in the clientBusy flag.
        /// </summary>
        private void OnNextClicked(object sender, EventArgs e)
        {
            //lock down
            if (clientBusy)
            {
                return;
            }
            clientBusy = true;


            WallpaperClient.CreateImageForEditor(Singleton.EditorNavigation.IsEditorContentHidden,Singleton.EditorNavigation.IsColorEditEnabled,OnPreWallpaper);

            clientBusy = false;
        }

        private void OpenPreview()
        {
            
            // A long press opens the preview screen from the editor, with a 200 ms shared
            // transition on _preview.
            PreviewHelper.OpenPreview(new PreviewHelper.RequestOptions()
            {
                Activity = this,
                RequstingActivity = PreviewHelper.OpenFromEditor,
                Viewer = _preview,
                SharedTransitionDuration = 200,
             
            });

           
        }

        private void PrepareUi()
        {
            // The postponed enter transition is released only after the preview image has loaded.
            ImageLoader.Load(this, _preview, "StupWallpaper.png", true, () => { StartPostponedEnterTransition(); });

            var transitionSet = EditorContentHideRevealTransition(false);
            // The sheet's reveal waits 300 ms, so it plays after the window enter transition has
            // begun.
            transitionSet.SetStartDelay(300);
            TransitionManager.BeginDelayedTransition(_mainLayout, transitionSet);
            _bottomsheet.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The reverse order of HideEditorContents: it collapses the FAB first, then in the reveal
        /// callback re-enables touch and slides the sheet back; the toggle is unlocked when that
        /// transition ends.
        /// </summary>
        private void ShowEditorContents()
        {
            Singleton.EditorNavigation.IsEditorContentHidden = false;
            _fabNextButton.CirclularRevealEffectSynced(ViewExtensions.RevealType.Collapse, 0, (s, e) =>
            {
                
                var transitionSet = EditorContentHideRevealTransition(false);

                transitionSet.AddListener(new TranistionListener()
                {
                    OnTransitionEnded = () =>
                    {
                        editorContentAnimationRunning = false;
                    }

                });

                _bottomsheet.DisableTouch = false;
                TransitionManager.BeginDelayedTransition(_bottomsheet, transitionSet);
                _bottomsheet.Visibility = ViewStates.Visible;
            });
        }

        /// <summary>
        /// Builds a 300 ms slide plus a fade lasting 22% of that: (int)(300 * 0.22f) = 66 ms. When
        /// hiding, the fade starts at 300 - 66 = 234 ms so it finishes with the slide; when
        /// showing, it runs during the first 66 ms.
        /// </summary>
        private TransitionSet EditorContentHideRevealTransition(bool isHiding)
        {
            var duration  = 300;

            var baseTransition = new TransitionSet();
            
            {
                var slide = new Slide();


                slide.SetDuration(duration);

                var part = (int) (duration * .22f);
                
                var fade = new Fade();

                if (isHiding)
                {
                    fade.SetStartDelay(duration - part);
                }

               
                fade.SetDuration(part);

                baseTransition.SetInterpolator(AnimationUtils.LoadInterpolator(this, Android.Resource.Interpolator.FastOutLinearIn));

                baseTransition.AddTransition(slide);
                 
                baseTransition.AddTransition(fade);
            }
            
            return baseTransition;
        }

        private void ShowTutorial()
        {
            // Runs only if the editor tutorial has not been shown yet and tutorials are permitted.
            if (HowToStatus.EditorOpenHowToShown || !HowToStatus.HowToPremitted)
            {
                return;
            }
            Debouncer_Action();
        }

        private void StartNormalShowcase()
        {

            

            // The array order is fixed: EditorShowcase shows index 0, then 1, then 2, so the next
            // button, colour button and preview get the matching step texts.
            var editorShowcase = new EditorShowcase(this, new View[]
            {
                Singleton.EditorNavigation.NextButton,
                Singleton.EditorNavigation.Color,
                _preview,
               
               
            })
            {
                // When the last step is dismissed, the overlay is removed and normal back handling
                // returns.
                OnShowCaseComplete = ExitTutorialmode
            };

            editorShowcase.StartNormalShowcase();
        }

        public void ExitTutorialmode()
        {
            _mainLayout.RemoveView(overlay);

            BackPressedAction = RegularBackPressed;

        }

        private void StartShowCase()
        {

            // The showcase is skipped if the colour button is not visible, the user has already
            // opened the colour tool, or the tools are hidden.
            if (Singleton.EditorNavigation.Color.Visibility != ViewStates.Visible || editorNavigationRequested || Singleton.EditorNavigation.IsEditorContentHidden)
            {
                // Counts the skipped attempt, stopping at maxRetry, and returns without showing
                // anything.
                if (retryCount < maxRetry)
                    retryCount++;


                return;
            }

            StartNormalShowcase();

        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            
            // Reacts only to request code 110 with an Ok result.
            if (requestCode == 110 && resultCode == Result.Ok)
            {

                  if (UpgradeHelper.HasUpgraded)
                    {
                        // Runs the pending action, then clears it so a later result cannot run it
                        // again.
                        UpgradeCompleteAction?.Invoke();
                        UpgradeCompleteAction = null;
                    }
                
            }


        }

        /// <summary>
        /// Returning true marks every touch on the bottom sheet as handled.
        /// </summary>
        private class BottomsheetOntouch : Java.Lang.Object, View.IOnTouchListener
        {
            public bool OnTouch(View v, MotionEvent e)
            {

                return true;
            }
        }

        /// <summary>
        /// Chains three ShowcaseViews, each created in the previous one's Dismissed handler;
        /// _controls needs at least three views, and the context must be an Activity for the first
        /// step.
        /// </summary>
        public class EditorShowcase
        {
            #region Private fields

            private readonly Android.Content.Context _context;
            private readonly View[] _controls;

            // Showcase alpha calue

            private byte showcaseAlpha = 210;

            #endregion

            #region Ctor

            public EditorShowcase(Android.Content.Context context, View[] views)
            {
                _context = context;
                _controls = views;
            }

            #endregion

            #region Public members

            public Action OnShowCaseComplete;

            /// <summary>
            /// The first step is queued on the UI thread through the Activity cast, and its
            /// Dismissed handler is attached after the call that queues it.
            /// </summary>
            public void StartNormalShowcase()
            {
                var color = Color.ParseColor("#ff80ab");
                color.A = showcaseAlpha;
                var fabShowCase = new ShowcaseView(_context, _controls[0], 0)
                {
                    Title = "Create wallpaper",
                    Description = "Click here to create wallpapers",
                    Color = color,
                    ContentTransition = true,
                    RevealDuration = 500

                };


                ((Android.App.Activity)_context).RunOnUiThread(new System.Action(delegate { fabShowCase.Show(); }));

                fabShowCase.Dismissed += OnFabShowCaseDismissed;


            }

            #endregion

            #region Private members

            /// <summary>
            /// Second step: spotlights _controls[1], the colour button as passed by
            /// StartNormalShowcase.
            /// </summary>
            private void OnFabShowCaseDismissed(object sender, EventArgs e)
            {
                var color = Color.ParseColor("#5c6bc0");
                color.A = showcaseAlpha;

                var colorShowCase = new ShowcaseView(_context, _controls[1], 0)
                {
                    Title = "Change colors",
                    Description = "Tap here to change wallpaper colors",
                    Color = color,
                    ContentTransition = true,
                    RevealDuration = 500
                };
                colorShowCase.Show();
                colorShowCase.Dismissed += ColorShowCase_Dismissed;

            }
            #endregion

            /// <summary>
            /// Third step: spotlights _controls[2], the preview; here both content transition and
            /// view caching are off.
            /// </summary>
            private void ColorShowCase_Dismissed(object sender, EventArgs e)
            {
                var color = Color.ParseColor("#5c6bc0");
                color.A = showcaseAlpha;
                var previewShowcase = new ShowcaseView(_context, _controls[2], 0)
                {
                    Title = "Hide tools",
                    Description = "Tap the image to hide tools",
                    Color = color,
                    ContentTransition = false,
                    DrawViewCache = false,
                    RevealDuration = 500
                };

                previewShowcase.Show();
                previewShowcase.Dismissed += PreviewShowcase_Dismissed;

            }

            private void PreviewShowcase_Dismissed(object sender, EventArgs e)
            {
                // Recorded as shown before the callback, so ShowTutorial skips the tutorial in
                // later runs.
                HowToStatus.EditorOpenHowToShown = true;
                OnShowCaseComplete?.Invoke();
            }
        }



        /// <summary>
        /// Invoked at most once from OnActivityResult after an upgrade, then cleared.
        /// </summary>
        public Action UpgradeCompleteAction;
        public void OnUpgradeComplete(bool HasUpgraded)
        {
           
        }
    }


}
