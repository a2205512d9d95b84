namespace Syravo.Auxiliary
{
    public static class DimensionInfo
    {
        /// <summary>
        /// The saved size of the wallpaper.
        /// </summary>
        public static (int Width, int Height) GetDimension()
        {
            // Each value is 0 until it has been saved.
            return (AppSettings.RetriveInt(SettingKeys.Width), AppSettings.RetriveInt(SettingKeys.Height));
        }
    }
}
