// Stand-in for Android's ImageView (Monetization's part): an image from the app's drawables.
namespace Android.Widget
{
    public partial class ImageView
    {
        public void SetImageResource(int resId)
        {
            SetImageDrawable(Context.GetDrawable(resId));
        }
    }
}
