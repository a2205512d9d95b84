/*
 * Formats an Android Color as '#' followed by the unpadded lowercase hex of its packed ARGB int,
 * e.g. opaque white gives #ffffffff.
 */
using Android.Graphics;
using Java.Lang;

namespace Syravo.Core
{
    public static class ColorExtension
    {
        public static string ToHexString(this Color color)
        {
            return "#" + Integer.ToHexString((int)color);
        }
    }
}
