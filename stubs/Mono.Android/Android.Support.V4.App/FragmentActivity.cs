// Stand-in for the Support library's FragmentActivity: its fragments; Back first pops their back stack.
namespace Android.Support.V4.App
{
    public partial class FragmentActivity : Android.App.Activity
    {
        private FragmentManager _fragmentManager;

        public FragmentManager SupportFragmentManager => _fragmentManager ??= new FragmentManager(this);

        public override void OnBackPressed()
        {
            if (_fragmentManager == null || !_fragmentManager.PopNow())
                base.OnBackPressed();
        }
    }
}
