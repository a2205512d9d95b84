// Stand-in for the Support library's AppCompatActivity (the app bar part): a Toolbar as the action bar.
using Android.Support.V7.Widget;

namespace Android.Support.V7.App
{
    public partial class AppCompatActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(Toolbar toolbar)
        {
            // A null toolbar still gives an action bar here, while the library leaves
            // SupportActionBar null.
            SupportActionBar = new ActionBar(toolbar);
        }
    }
}
