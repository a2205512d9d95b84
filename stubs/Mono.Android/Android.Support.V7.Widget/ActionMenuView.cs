// Stand-in for the Support library's ActionMenuView: the row of a Toolbar that holds the menu items shown as actions.
using Android.Content;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    public partial class ActionMenuView : LinearLayout
    {
        public ActionMenuView(Context context) : base(context)
        {
        }
    }
}
