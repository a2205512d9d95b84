// Stand-in for Android's Paint: a SkiaSharp SKPaint.
using SkiaSharp;

namespace Android.Graphics
{
    public partial class Paint : Java.Lang.Object
    {
        internal readonly SKPaint SkPaint = new SKPaint();

        public bool AntiAlias { get { return SkPaint.IsAntialias; } set { SkPaint.IsAntialias = value; } }

        public Color Color
        {
            get { return new Color(unchecked((int)(uint)SkPaint.Color)); }
            set { SkPaint.Color = (uint)(int)value; }
        }

        public int Alpha { get { return SkPaint.Color.Alpha; } set { SkPaint.Color = SkPaint.Color.WithAlpha((byte)value); } }

        public float StrokeWidth { get { return SkPaint.StrokeWidth; } set { SkPaint.StrokeWidth = value; } }

        public void SetStyle(Style style)
        {
            SkPaint.Style = style == Style.Stroke ? SKPaintStyle.Stroke : SKPaintStyle.Fill;
        }

        // Colour filters are not applied.
        public ColorFilter SetColorFilter(ColorFilter filter)
        {
            return filter;
        }

        public sealed partial class Style : Java.Lang.Object
        {
            public static Style Fill { get; } = new Style();
            public static Style Stroke { get; } = new Style();
        }
    }
}
