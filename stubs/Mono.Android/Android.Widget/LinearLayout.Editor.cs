// Stand-in for Android's LinearLayout (the Editor's part): the constructor with a default style.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public partial class LinearLayout
    {
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }
    }
}
