// Stand-in for Android's ViewOutlineProvider: gives a view's outline.
using Android.Graphics;

namespace Android.Views
{
    public abstract partial class ViewOutlineProvider : Java.Lang.Object
    {
        public abstract void GetOutline(View view, Outline outline);
    }
}
