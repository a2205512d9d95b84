/*
 * Static wrappers over the default shared preferences. A key that was never saved reads as 0,
 * false, or the caller's default string. Each write commits on its own.
 */
using Android.App;
using Android.Content;
using Android.Preferences;

namespace Syravo.Auxiliary
{
    /// <summary>
    /// The app's settings, in the default shared preferences that the preference screens use too.
    /// </summary>
    public static class AppSettings
    {
        static ISharedPreferences Preferences
        {
            // Looked up again from Application.Context on each access, so no instance is cached
            // here.
            get { return PreferenceManager.GetDefaultSharedPreferences(Application.Context); }
        }

        public static int RetriveInt(string key)
        {
            return Preferences.GetInt(key, 0);
        }

        public static void SaveInt(string key, int value)
        {
            // Commit, unlike Apply, writes to storage before it returns. A value saved here is on
            // disk when the call ends.
            Preferences.Edit().PutInt(key, value).Commit();
        }

        public static bool RetriveBool(string key)
        {
            return Preferences.GetBoolean(key, false);
        }

        public static void SaveBool(string key, bool value)
        {
            Preferences.Edit().PutBoolean(key, value).Commit();
        }

        public static string RetriveString(string key, string defaultValue)
        {
            return Preferences.GetString(key, defaultValue);
        }

        public static void SaveString(string key, string value)
        {
            Preferences.Edit().PutString(key, value).Commit();
        }

        public static void SaveFloat(string key, float value)
        {
            Preferences.Edit().PutFloat(key, value).Commit();
        }
    }
}
