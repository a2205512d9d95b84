/*
 * Small helpers that list or count an enum's values and turn a 0–1 fraction into a byte alpha,
 * plus a simple name/total pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syravo.Backdrop
{
    public static class Util
    {
	    public static List<T> GetEnumAsList<T>()
	    {
		    // T must be an enum type; the values come back in the order Enum.GetValues returns
		    // them.
		    return Enum.GetValues(typeof(T)).Cast<T>().ToList();
	    }
	    public static int GetEnumLength(Type target)
	    {
		    return Enum.GetValues(target).Length;
	    }
		public static byte ConvertFloatToAlpha(float floatValue)
        {
            // The fraction is scaled to 255 and truncated, so 0.35 gives 89 (from 89.25) and 1.0
            // gives 255.
            return (byte) (255 * floatValue);
        }
    }

    public class SubCategoryCount
    {
        public string Name { get; set; }
        public int Total { get; set; }
    }
}
