/*
 * Lists seven wallpaper categories, valued 0 to 6 in order.
 */
namespace Syravo.Backdrop
{
    public enum WallpaperType
    {
        Exotic,

        Material,

        Nature,

        Cities,

        Habijabi,

        Clean,

        Lowpoly
    }
}
