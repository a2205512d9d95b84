// Stand-in for Android's LinearLayout: children in a row or a column.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Orientation Orientation { get; set; }

        /// <summary>
        /// Gravity is ignored in this stub, unlike Android, which positions the children by it.
        /// </summary>
        public void SetGravity(GravityFlags gravity)
        {
        }

        internal override void ReadAttributes(IAttributeSet attrs)
        {
            base.ReadAttributes(attrs);
            if (Attr(attrs, "orientation") == "vertical")
                Orientation = Orientation.Vertical;
        }

        internal override ViewGroup.LayoutParams GenerateDefaultLayoutParams()
        {
            return Orientation == Orientation.Vertical
                ? new LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent)
                : new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height)
        {
            return new LayoutParams(width, height);
        }

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public GravityFlags Gravity { get; set; }
        }
    }
}
