// Stand-in for Android's TypedValue: complex dimension data (integer radix) and unit conversion.
namespace Android.Util
{
    public partial class TypedValue : Java.Lang.Object
    {
        public int Data;

        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Dip: return value * metrics.Density;
                case ComplexUnitType.Sp: return value * metrics.ScaledDensity;
                // Pt, In and Mm assume 480 dpi in this stub, while Android uses the metrics' xdpi.
                case ComplexUnitType.Pt: return value * 480f / 72f;
                case ComplexUnitType.In: return value * 480f;
                case ComplexUnitType.Mm: return value * 480f / 25.4f;
                default: return value;
            }
        }

        internal static int CreateComplex(int value, ComplexUnitType unit)
        {
            return (value << 8) | (int)unit;
        }

        public static int ComplexToDimensionPixelSize(int data, DisplayMetrics metrics)
        {
            float f = ApplyDimension((ComplexUnitType)(data & 0xf), data >> 8, metrics);
            int res = (int)(f >= 0 ? f + 0.5f : f - 0.5f);
            if (res != 0) return res;
            if (f == 0) return 0;
            return f > 0 ? 1 : -1;
        }
    }
}
