// Stand-in for Android's Canvas (the Editor's part): a filled or stroked rectangle.
namespace Android.Graphics
{
    public partial class Canvas
    {
        public void DrawRect(float left, float top, float right, float bottom, Paint paint)
        {
            SkCanvas.DrawRect(SkiaSharp.SKRect.Create(left, top, right - left, bottom - top), paint.SkPaint);
        }
    }
}
