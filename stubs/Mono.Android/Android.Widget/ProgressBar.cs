// Stand-in for Android's ProgressBar.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool Indeterminate { get; set; }
        public Android.Graphics.Drawables.Drawable IndeterminateDrawable { get; set; }
    }
}
