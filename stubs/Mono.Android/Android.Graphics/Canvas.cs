// Stand-in for Android's Canvas: a SkiaSharp SKCanvas drawing into a Bitmap.
using SkiaSharp;

namespace Android.Graphics
{
    public partial class Canvas : Java.Lang.Object
    {
        internal readonly SKCanvas SkCanvas;

        public Canvas(Bitmap bitmap)
        {
            SkCanvas = new SKCanvas(bitmap.SkBitmap);
        }

        public void DrawPath(Path path, Paint paint)
        {
            SkCanvas.DrawPath(path.SkPath, paint.SkPaint);
        }

        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
            SkCanvas.DrawCircle(cx, cy, radius, paint.SkPaint);
        }

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
            SkCanvas.DrawBitmap(bitmap.SkBitmap, left, top, paint?.SkPaint);
        }
    }
}
