// Stand-in for Android's Switch.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public partial class Switch : CompoundButton
    {
        public Switch(Context context) : base(context)
        {
        }

        public Switch(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
