// Stand-in for Android's SharedPreferences.
namespace Android.Content
{
    public partial interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }
}
