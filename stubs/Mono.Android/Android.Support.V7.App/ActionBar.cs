// Stand-in for the Support library's ActionBar: the activity's Toolbar set as its action bar.
using Android.Support.V7.Widget;

namespace Android.Support.V7.App
{
    public partial class ActionBar : Java.Lang.Object
    {
        private readonly Toolbar _toolbar;

        internal ActionBar(Toolbar toolbar)
        {
            _toolbar = toolbar;
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            if (showHomeAsUp)
                _toolbar.ShowUp();
        }
    }
}
