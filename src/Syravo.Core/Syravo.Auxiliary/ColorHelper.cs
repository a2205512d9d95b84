using Syravo.Core;

namespace Syravo.Auxiliary
{
    public static class ColorHelper
    {
        /// <summary>
        /// The settings key of the index-th wallpaper colour: "PaintOne".."PaintFour".
        /// </summary>
        public static string ColorKeyBuilder(int index)
        {
            // An index with no PaintTypes member gives its digits, e.g. 7 gives "7".
            return ((PaintTypes)index).ToString();
        }
    }
}
