// Stand-in for Android's SharedPreferences.Editor.
namespace Android.Content
{
    public partial interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        bool Commit();
    }
}
