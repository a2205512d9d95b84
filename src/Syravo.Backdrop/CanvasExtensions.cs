/*
 * Adds SkiaSharp canvas helpers: a circle overload that takes an SKPoint, small filled dot markers
 * that create and dispose their own paint on each call, and a rectangle drawn from a
 * space-separated "x y width height" string parsed with the invariant culture.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    // ReSharper disable once InconsistentNaming
    public static class CanvasExtensions
    {
        public static void DrawCircle(this SKCanvas self, SKPoint center, float radius, SKPaint paint)
        {
            self.DrawCircle(center.X, center.Y, radius, paint);
        }

        /// <summary>
        /// When no color is passed, the default SKColor has every channel at zero, including alpha,
        /// so the marker is drawn fully transparent.
        /// </summary>
        public static void PlaceMarker(this SKCanvas self, SKPoint position, float size = 10f, SKColor color = new SKColor())
        {
            var paint = new SKPaint {Color = color};
            self.DrawCircle(position,size,paint);
            paint.Dispose();
        }
        public static void PlaceMarker(this SKCanvas self, float x,float y, float size = 10f, SKColor color = new SKColor())
        {
            var paint = new SKPaint { Color = color };
            self.DrawCircle(x,y, size, paint);
            paint.Dispose();
        }

        public static void DrawRect(this SKCanvas self, string data, SKPaint paint)
        {
            // The string must hold at least four tokens split on single spaces; for example "10 20
            // 30 40" gives a rect with left 10, top 20, right 40 and bottom 60.
            var values = data.Split(' ');
            var x = (float) System.Convert.ToDouble(values[0], System.Globalization.CultureInfo.InvariantCulture);
            var y = (float)System.Convert.ToDouble(values[1], System.Globalization.CultureInfo.InvariantCulture);
            var width = (float) System.Convert.ToDouble(values[2], System.Globalization.CultureInfo.InvariantCulture);
            var height = (float) System.Convert.ToDouble(values[3], System.Globalization.CultureInfo.InvariantCulture);
            var rect = new SKRect(x,y,x+width,y+height);
            self.DrawRect(rect, paint);
        }

    }
}
