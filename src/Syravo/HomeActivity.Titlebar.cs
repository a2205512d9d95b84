using Android.Support.V7.Widget;
using View = Android.Views.View;

namespace Syravo
{
    public partial class HomeActivity
    {
        /* The view of the menu item shown at index on the title bar: 0 = set, 1 = edit */
        private View GetTitlebarActionView(int index)
        {
            for (var n = 0; n < _toolBar.ChildCount; n++)
            {
                // Menu items live in the toolbar's ActionMenuView; null if none exists yet or
                // index is past its children.
                if (_toolBar.GetChildAt(n) is ActionMenuView actionMenuView)
                    return actionMenuView.GetChildAt(index);
            }

            return null;
        }
    }
}
