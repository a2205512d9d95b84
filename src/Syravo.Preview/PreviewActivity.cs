/*
 * Shows a single wallpaper full screen with buttons to go back, set it as wallpaper, share it and
 * download it. OnCreate reads the image name, loading mode, animation duration and requesting
 * screen from the Intent extras. It then builds slide and fade window transitions plus a
 * shared-element transition, and holds the entry back until the image loader calls back. Download
 * first asks for write-storage permission and resumes through OnRequestPermissionsResult. Download
 * and set both end by offering the ad popup, which is created only for users who have not
 * upgraded.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Transitions;
using Android.Util;
using Android.Views;
using Android.Widget;
using Debug = System.Diagnostics.Debug;
using Permission = Android.Content.PM.Permission;
using Syravo.Controls;
using Color = Android.Graphics.Color;
using Syravo.Core;
using Resource = Syravo.Core.Resource;
using Syravo.Monetization;
using Syravo.Facade;
using Java.Util;
using System.Runtime;
using Android.Views.InputMethods;
using System.Threading.Tasks;
using Android.Graphics.Drawables;
using Android.Runtime;
using Java.Lang;
using Task = System.Threading.Tasks.Task;
using Stream = System.IO.Stream;
using Syravo.Auxiliary;

namespace Syravo.Preview
{
    [Activity(Label = "PreviewActivity"
         , ScreenOrientation = ScreenOrientation.Portrait
         , Theme = "@style/AppTheme.Preview"
          )]
    public class PreviewActivity : AppCompatActivity
    {
        /// <summary>
        /// Request code that ties the storage permission request in OnDownloadClicked to its result
        /// callback.
        /// </summary>
        const int PermissionRequestWriteStorage = 0;

        private ImageButton _downloadButton;
        /// <summary>
        /// True loads the image through ImageLoader.LoadPrev and false through LoadPrevFile.
        /// OnCreate overwrites this from the Intent and keeps true when the extra is absent.
        /// </summary>
        private bool _shouldOpenBytes = true;
        private ImageButton _setButton;
        private ImageButton _shareButton;
        private ImageButton _titleBack;
        private LinearLayout _toolsHost;
        private Viewer _viewerPreview;
        private PopupMoney _popupMoney;

        private WallpaperClient _wallpaperClient;
        private string _imageName;
        private FileHelper _fileHelper;
        private RelativeLayout layout;
        private View _layoutHost;

        private void ClosePreview()
        {
            OnBackPressed();
        }


        /// <summary>
        /// Only the storage request code is handled. An empty grant array, which Android returns
        /// when the request is cancelled, counts as denied.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == PermissionRequestWriteStorage)
            {
                if(grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    this.DownloadWallpaper();
                }
                else
                {
                    Toast.MakeText(this, "Sorry we cannot download wallpaper as permission is denaied", ToastLength.Short).Show();
                }
                return;
            }
        }

        /// <summary>
        /// Returns false when no popup exists, as for upgraded users, and also when Show reports
        /// false.
        /// </summary>
        public bool ShowAd()
        {
            var result = this._popupMoney?.Show();
            return result.HasValue && result.Value;
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Holds the enter transition until ImageLoadCompleted runs, so the shared element
            // animates to the loaded image rather than to an empty view.
            this.PostponeEnterTransition();
            this.SetContentView(Resource.Layout.activity_preview);
            this._viewerPreview = FindViewById<Viewer>(Resource.Id.viewerPreview);
            var param = (ViewGroup.MarginLayoutParams)this._viewerPreview.LayoutParameters;
            this._fileHelper = new FileHelper();

            // The duration defaults to 300 ms when the caller passed no value, and it applies to
            // both the window transitions and the shared-element transition.
            var duration = this.Intent.GetIntExtra(PreviewHelper.SharedImageAnimationDuration, 300);
            var transitionSet = new TransitionSet();
            var slide = new Slide(GravityFlags.Bottom);
            // The back button is kept out of the slide, so it only fades.
            slide.ExcludeTarget(Resource.Id.viewerTitleBack, true);
            transitionSet.AddTransition(slide);
            var fade = new Fade();
            transitionSet.AddTransition(fade);
            // The status bar background is excluded so it neither slides nor fades with the
            // content.
            transitionSet.ExcludeTarget(Android.Resource.Id.StatusBarBackground, true);
            transitionSet.SetInterpolator(Android.Views.Animations.AnimationUtils.LoadInterpolator(this, Android.Resource.Interpolator.DecelerateQuad));
            transitionSet.SetDuration(duration);
            this.Window.EnterTransition = transitionSet;
            this.Window.ExitTransition = transitionSet;
            var imageTransition = new PreviewImageSharedTransition(this, null);
            // A missing extra yields -1, which ShouldAnimateConrners treats like any caller other
            // than the editor or the current history item, so the corners animate.
            var requestType = this.Intent.GetIntExtra(PreviewHelper.RequestingActivity, -1);

            if (!PreviewActivity.ShouldAnimateConrners(requestType))
            {
                this._viewerPreview.CornerRadius = 0;
                var backgroundGray = (GradientDrawable)this._viewerPreview.Background;
                backgroundGray.SetCornerRadius(0f);
            }
            if (PreviewActivity.ShouldAnimateConrners(requestType))
            {
                // The corners go from the viewer_corners dimension to 0, meaning square at full
                // screen. ChangeCorners flips the direction on the next run from its CornerRadius
                // flag.
                var changeCorners = new Syravo.Preview.ChangeCorners(this.Resources.GetDimension(Syravo.Core.Resource.Dimension.viewer_corners), 0);
                imageTransition.AddTransition(changeCorners);

            }

            
            imageTransition.SetInterpolator(Android.Views.Animations.AnimationUtils.LoadInterpolator(this, Android.Resource.Interpolator.FastOutSlowIn));
            imageTransition.SetDuration(duration);
            this.Window.SharedElementEnterTransition = imageTransition;
           
            this._imageName = this.Intent.GetStringExtra(PreviewHelper.ImageName);

            this._shouldOpenBytes = this.Intent.GetBooleanExtra(PreviewHelper.ShouldOpenBytesKey, true);
            _wallpaperClient = new WallpaperClient(this);
            layout = FindViewById<RelativeLayout>(Resource.Id.draggable_frame);

            // GetViews must run before HookEvents, which dereferences the button fields. ModifyUI
            // starts the image load whose callback releases the postponed transition.
            this.GetViews();
            this.HookEvents();
            this.ModifyUI();
        }

        /// <summary>
        /// Returns false for editor and current-history callers, for which OnCreate sets square
        /// corners at once. Returns true for home, recent history and any other value.
        /// </summary>
        private static bool ShouldAnimateConrners(int requestType)
        {
           return (requestType != PreviewHelper.OpenFromEditor &&  requestType != PreviewHelper.OpenFromHistoryCurrent);
        }

        /// <summary>
        /// Detaches the button handlers added in HookEvents.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (this._popupMoney != null)
            {
                this._popupMoney = null;
            }
            this._titleBack.Click -= this.OnbackClicked;
            this._setButton.Click -= this.OnSetClick;
            this._shareButton.Click -= this.OnShareClicked;
            this._downloadButton.Click -= this.OnDownloadClicked;
        }
        /// <summary>
        /// Saves the image named in the Intent, shows the loading screens for 1000 ms, then offers
        /// the ad.
        /// </summary>
        private async void DownloadWallpaper()
        {
            this._fileHelper.SaveFileToStorage(_imageName);
            await UiHelper.ShowLoadingScreens(this, 1000);
            this.ShowAd();
        }
        private void GetViews()
        {
            this._titleBack = this.FindViewById<ImageButton>(Resource.Id.viewerTitleBack);
            this._toolsHost = this.FindViewById<LinearLayout>(Resource.Id.viewerToolsHost);
            this._setButton = this.FindViewById<ImageButton>(Resource.Id.viewerSet);
            this._shareButton = this.FindViewById<ImageButton>(Resource.Id.viewerShare);
            this._downloadButton = this.FindViewById<ImageButton>(Resource.Id.viewerDownload);
            this._layoutHost = FindViewById<View>(Resource.Id.layout_main);
        }

        private void HookEvents()
        {
            this._titleBack.Click += this.OnbackClicked;
            this._setButton.Click += this.OnSetClick;
            this._shareButton.Click += this.OnShareClicked;
            this._downloadButton.Click += this.OnDownloadClicked;
        }

        /// <summary>
        /// Passed as a callback to both ImageLoader calls; it releases the enter transition
        /// postponed in OnCreate.
        /// </summary>
        private void ImageLoadCompleted()
        {
            this.StartPostponedEnterTransition();
        }

        private void ModifyUI()
        {
            this.UpdatePreviewImage();
        }
        /// <summary>
        /// Upgraded users never get a PopupMoney, which makes ShowAd return false without showing
        /// anything.
        /// </summary>
        private void InitMonetization()
        {
            var upgradeHelper = UpgradeHelper.HasUpgraded;
            if (upgradeHelper)
            {
                return;
            }
            this._popupMoney = PopupMoney.CreateInstance(this, false);
        }
        /// <summary>
        /// The button stays disabled for 130 ms before navigating back, so repeated taps during
        /// that delay are ignored.
        /// </summary>
        private async void OnbackClicked(object sender, System.EventArgs e)
        {
            this._titleBack.Enabled = false;
            await System.Threading.Tasks.Task.Delay(130);
            this.OnBackPressed();
            this._titleBack.Enabled = true;
        }
        /// <summary>
        /// Without the permission, a rationale toast appears when the system asks for one, followed
        /// by a 1000 ms pause so it can be read. The request's outcome then arrives in
        /// OnRequestPermissionsResult. With the permission, the download starts directly.
        /// </summary>
        private async void OnDownloadClicked(object sender, System.EventArgs e)
        {
            if (Android.Support.V4.Content.ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.WriteExternalStorage) != Permission.Granted)
            {
                // Permission is not granted
                // Should we show an explanation?
                if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.WriteExternalStorage))
                {
                    // Show an explanation to the user *asynchronously* -- don't block
                    // this thread waiting for the user's response! After the user
                    // sees the explanation, try again to request the permission.
                    Toast.MakeText(this, "This permission is needed to download wallpaper to your gallery", ToastLength.Short).Show();
                    await Task.Delay(1000);
                }


                this.RequestPermissions(new string[] { Android.Manifest.Permission.WriteExternalStorage }, PreviewActivity.PermissionRequestWriteStorage);
            }
            else
            {
                DownloadWallpaper();
            }
        }

        /// <summary>
        /// ShowAd is handed to the wallpaper client as a callback. The global CurrentlySetChanged
        /// flag is raised once the awaited call returns.
        /// </summary>
        private async void OnSetClick(object sender, System.EventArgs e)
        {
            await this._wallpaperClient.SetWallpaperAsync(this, _imageName, true, this.ShowAd);
            VariableInstances.CurrentlySetChanged = true;
        }

        /// <summary>
        /// Reads the image by the same name used for download and set, and shares it with a fixed
        /// hashtag caption.
        /// </summary>
        private void OnShareClicked(object sender, System.EventArgs e)
        {
            var imgStream = _fileHelper.RetriveFile(_imageName);
            var share = new ShareService(this);
            share.Share(imgStream, "Created by #SyravoScreens app for #Android");
        }

        /// <summary>
        /// Both loaders receive ImageLoadCompleted as their callback. Monetization is set up as
        /// soon as the loader call returns.
        /// </summary>
        private  void UpdatePreviewImage()
        {
          
            if (this._shouldOpenBytes)
            {
                ImageLoader.LoadPrev (this, this._viewerPreview, this._imageName, ImageLoadCompleted);
            }
            else
            {
                ImageLoader.LoadPrevFile (this, this._viewerPreview, this._imageName, ImageLoadCompleted);
            }
            this.InitMonetization();
        }
    }
}
