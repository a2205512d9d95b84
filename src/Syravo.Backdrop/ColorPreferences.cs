/*
 * Keeps one colour string per owner name in the app settings, and parses the saved string back
 * into an SKColor when it is read.
 */
using SkiaSharp;
using Syravo.Auxiliary;

namespace Syravo.Backdrop
{
    public class ColorPreferences
    {
        public void SaveColor(string ownerName, string color)
        {
            AppSettings.SaveString(ownerName, color);
        }

        public SKColor RetriveColor(string ownerName)
        {
            return SKColor.Parse(AppSettings.RetriveString(ownerName, ""));
        }
    }
}
