// Stand-in for the Support library's ActionBar, its action items: the menu's actions shown on its Toolbar.
using Android.App;
using Android.Views;

namespace Android.Support.V7.App
{
    public partial class ActionBar
    {
        internal void ShowActions(Activity activity, Menu menu)
        {
            _toolbar.ShowActions(activity, menu);
        }
    }
}
