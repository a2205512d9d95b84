// Stand-in for Android's Space: an empty view that only takes room.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public sealed partial class Space : View
    {
        public Space(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
