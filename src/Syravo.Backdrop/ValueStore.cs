/*
 * Shared constants: output and colour-preference file names, a 1.6 scale factor and two shader
 * colours.
 */
namespace Syravo.Backdrop
{
    public static class ValueStore
    {
        public const string WallpaperName = "StupWallpaper.png";

        public const string ColorPreferenceFileName = "ColorPreference";

        public const float GoldenScale = 1.6f;

        public const int TotalColorInCoreShader = 2;
    }
}
