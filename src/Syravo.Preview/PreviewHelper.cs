/*
 * Launches PreviewActivity for a Viewer's image. It passes the image name, loading mode,
 * transition duration and caller code as Intent extras, and uses the Viewer as the shared element
 * of a scene transition.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Syravo.Controls;
using Object = Java.Lang.Object;
using Resource = Syravo.Core.Resource;

namespace Syravo.Preview
{
    public class PreviewHelper
    {
        public class RequestOptions
        {
            public Activity Activity { get; set; }

            public Viewer Viewer { get; set; }

            public int SharedTransitionDuration { get; set; }

            public int RequstingActivity { get; set; }
        }

        /// <summary>
        /// Caller codes sent as the RequestingActivity extra. PreviewActivity animates the corners
        /// for all callers except OpenFromEditor and OpenFromHistoryCurrent.
        /// </summary>
        public const int OpenFromHome = 1;
        public const int OpenFromEditor = 2;
        public const int OpenFromHistoryRecent = 3;
        public const int OpenFromHistoryCurrent = 4;
        /// <summary>
        /// Intent extra keys that PreviewActivity reads back.
        /// </summary>
        public const string ImageName = "ImageName";
        public const string ShouldOpenBytesKey = "ShouldOpenBytes";
        public const string SharedImageAnimationDuration = "SharedImageAnimationDuration";
        public const string RequestingActivity = "RequestingActivity";
        public static void OpenPreview(RequestOptions requestOptions)
        {
            
            // A Viewer with no drawable opens nothing, and the method returns without any message.
            if (requestOptions.Viewer.Drawable is null)
            {
                return;
            }
            var intent = new Intent(requestOptions.Activity, typeof(PreviewActivity));
            intent.PutExtra(ImageName, requestOptions.Viewer.ImageName);
            intent.PutExtra(ShouldOpenBytesKey, requestOptions.Viewer.ShouldPreviewBytes);
            intent.PutExtra(SharedImageAnimationDuration, requestOptions.SharedTransitionDuration);
            intent.PutExtra(RequestingActivity, requestOptions.RequstingActivity);

            // The transition name must match the one set on the preview's viewer, or the image
            // will not animate between the two screens.
            var transitionName = requestOptions.Activity.GetString(Resource.String.preview_image_shared_transition);
            var activityOption = ActivityOptions.MakeSceneTransitionAnimation(requestOptions.Activity, requestOptions.Viewer, transitionName);
            requestOptions.Activity.StartActivity(intent, activityOption.ToBundle());
        }
    }
}
