namespace Syravo.Auxiliary
{
    public static class VariableInstances
    {
        // The history limit's ListPreference (@string/history_limit_key) keeps its value as a string;
        // this is its android:defaultValue.
        const string DefaultHistoryLimit = "10";

        /// <summary>
        /// How many wallpapers the history keeps: the user's setting, so it holds after a restart.
        /// </summary>
        public static int HistoryLimit
        {
            // Stored as a string because the ListPreference writes strings; an int written under
            // this key would make GetString throw. A non-numeric value makes int.Parse throw.
            get { return int.Parse(AppSettings.RetriveString(SettingKeys.HistoryLimit, DefaultHistoryLimit)); }
            set { AppSettings.SaveString(SettingKeys.HistoryLimit, value.ToString()); }
        }

        public static bool CurrentlySetChanged { get; set; }
    }
}
