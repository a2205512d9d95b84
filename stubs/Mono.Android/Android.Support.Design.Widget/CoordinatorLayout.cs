// Stand-in for the design library's CoordinatorLayout: a group of children (kept, not laid out), and the
// Behavior base class that views' layout_behavior names (nothing scrolls here, so no behavior is called).
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Support.Design.Widget
{
    public partial class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context)
        {
        }

        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public partial class Behavior : Java.Lang.Object
        {
            public Behavior()
            {
            }

            public Behavior(Context context, IAttributeSet attrs)
            {
            }

            public virtual bool LayoutDependsOn(CoordinatorLayout parent, Java.Lang.Object child, View dependency)
            {
                return false;
            }

            public virtual bool OnDependentViewChanged(CoordinatorLayout parent, Java.Lang.Object child, View dependency)
            {
                return false;
            }
        }
    }
}
