// Stand-in for Android's PreferenceManager: the app's default SharedPreferences, one file on the Device.
using Android.Content;

namespace Android.Preferences
{
    public partial class PreferenceManager : Java.Lang.Object
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return Android.Device.Current.DefaultPreferences;
        }
    }
}
