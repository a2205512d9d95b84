/*
 * Keeps each tutorial flag as a bool setting. A flag that was never saved reads false, so every
 * tutorial counts as not shown until its setter stores true.
 */
namespace Syravo.Auxiliary
{
    /// <summary>
    /// Which tutorials have been shown (or may be shown), kept in the settings.
    /// </summary>
    public static class HowToStatus
    {
        public static bool HomeHowToShown
        {
            // nameof makes the property's own name the settings key. Renaming a property changes
            // its key, and the saved value is then lost.
            get { return AppSettings.RetriveBool(nameof(HomeHowToShown)); }
            set { AppSettings.SaveBool(nameof(HomeHowToShown), value); }
        }

        public static bool HowToPremitted
        {
            get { return AppSettings.RetriveBool(nameof(HowToPremitted)); }
            set { AppSettings.SaveBool(nameof(HowToPremitted), value); }
        }

        public static bool EditorOpenHowToShown
        {
            get { return AppSettings.RetriveBool(nameof(EditorOpenHowToShown)); }
            set { AppSettings.SaveBool(nameof(EditorOpenHowToShown), value); }
        }

        public static bool ColorHowToShown
        {
            get { return AppSettings.RetriveBool(nameof(ColorHowToShown)); }
            set { AppSettings.SaveBool(nameof(ColorHowToShown), value); }
        }
    }
}
