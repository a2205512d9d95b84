// Stand-in for the Support library's AppCompatActivity, its options menu: once created, the items shown as actions
// appear on the support action bar's Toolbar.
using Android.Views;

namespace Android.Support.V7.App
{
    public partial class AppCompatActivity
    {
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            SupportActionBar?.ShowActions(this, (Menu)menu);
            return base.OnCreateOptionsMenu(menu);
        }
    }
}
