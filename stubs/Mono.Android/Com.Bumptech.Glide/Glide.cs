// Stand-in for Glide: loads local images into ImageViews.
using Android.Content;

namespace Com.Bumptech.Glide
{
    public partial class Glide : Java.Lang.Object
    {
        /// <summary>
        /// The context is ignored here; real Glide binds requests to its lifecycle.
        /// </summary>
        public static RequestManager With(Context context)
        {
            return new RequestManager();
        }
    }
}
