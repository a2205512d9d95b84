// Stand-in for the Support library's FragmentTransaction (the settings part): Replace without a tag.
namespace Android.Support.V4.App
{
    public partial class FragmentTransaction
    {
        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            return Replace(containerViewId, fragment, null);
        }
    }
}
