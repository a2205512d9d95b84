/*
 * Holds per-color usage flags; the constructor keeps the caller's array itself, not a copy.
 */
namespace Syravo.Backdrop
{
    public class WallpaperCreationResponse
    {
        public bool[] UsedColors { get; set; }
        public WallpaperCreationResponse(bool[] usedColors)
        {
            UsedColors = usedColors;
        }
    }
}
