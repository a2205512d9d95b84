// Stand-in for the support library's PreferenceScreen: the root of a preference XML.
using Android.Content;

namespace Android.Support.V7.Preferences
{
    public sealed partial class PreferenceScreen : PreferenceGroup
    {
        public PreferenceScreen(Context context) : base(context)
        {
        }
    }
}
