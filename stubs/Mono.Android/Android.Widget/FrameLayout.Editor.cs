// Stand-in for Android's FrameLayout (the Editor's part): its layout params.
using Android.Views;

namespace Android.Widget
{
    public partial class FrameLayout
    {
        public new partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}
