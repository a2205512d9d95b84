// Stand-in for the Support library's Fragment (the settings part): strings by id and the target fragment.
namespace Android.Support.V4.App
{
    public partial class Fragment
    {
        public string GetString(int resId)
        {
            return Context.GetString(resId);
        }

        public void SetTargetFragment(Fragment fragment, int requestCode)
        {
        }
    }
}
