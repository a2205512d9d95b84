namespace Syravo.Auxiliary
{
    /// <summary>
    /// Keys of the settings. Some are also written as literals elsewhere
    /// ("UserType", "ApplicationVersion", "SelectedCategory", "WallpaperHistory", "Width", "Height"),
    /// and some are the keys of preferences (@string/wallpaper_history_pref, wide_wallpaper_pref,
    /// history_limit_key) or of the keep_colors cell: the values must stay equal to those.
    /// </summary>
    public static class SettingKeys
    {
        /// <summary>
        /// Change a value only together with every literal and preference key that matches it. A
        /// new value reads the defaults and loses the saved settings.
        /// </summary>
        public const string UserType = "UserType";
        public const string ApplicationVersion = "ApplicationVersion";
        public const string SelectedCategory = "SelectedCategory";
        public const string WallpaperHistory = "WallpaperHistory";
        public const string WideWallpaper = "WideWallpaper";
        public const string HistoryLimit = "HistoryLimit";
        public const string KeepColors = "KeepColors";
        public const string Width = "Width";
        public const string Height = "Height";
        public const string DisplayRatio = "DisplayRatio";
        public const string RootViewWidth = "RootViewWidth";
        public const string RootViewHeight = "RootViewHeight";
        public const string ColorLightness = "ColorLightness";
        public const string ColorMode = "ColorMode";
        public const string SetCount = "SetCount";
    }
}
