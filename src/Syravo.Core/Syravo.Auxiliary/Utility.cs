/*
 * Converts dp to pixels and turns an enum's values into a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Syravo.Auxiliary
{
    public static class Utility
    {
        public static int DipToPixel(Context context, int dip)
        {
            // Adding 0.5 before the int cast rounds to the nearest pixel. For example, 30 dp at
            // density 2.625 is 78.75, which becomes 79.
            return (int)(dip * context.Resources.DisplayMetrics.Density + 0.5f);
        }

        public static List<T> GetEnumAsList<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>().ToList();
        }
    }
}
