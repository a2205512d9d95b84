// Stand-in for the design library's AppBarLayout: a vertical LinearLayout whose children carry scroll flags;
// its scroll range is the height of the children that scroll (nothing scrolls here).
using System.Linq;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public partial class AppBarLayout : LinearLayout
    {
        public AppBarLayout(Context context) : base(context)
        {
            Orientation = Orientation.Vertical;
        }

        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Orientation = Orientation.Vertical;
        }

        public int TotalScrollRange =>
            Children.Where(c => c.LayoutParameters is LayoutParams lp && (lp.ScrollFlags & LayoutParams.ScrollFlagScroll) != 0).Sum(c => c.Height);

        internal override Android.Views.ViewGroup.LayoutParams GenerateLayoutParams(int width, int height)
        {
            return new LayoutParams(width, height);
        }

        public new partial class LayoutParams : LinearLayout.LayoutParams
        {
            public const int ScrollFlagScroll = 1;

            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public int ScrollFlags { get; set; }
        }
    }
}
