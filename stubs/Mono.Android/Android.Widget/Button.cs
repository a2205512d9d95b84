// Stand-in for Android's Button.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public partial class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Clickable = true;
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
        }
    }
}
