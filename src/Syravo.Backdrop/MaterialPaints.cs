/*
 * Static factories that return a new SKPaint on every call; the caller owns each one and disposes
 * it.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    public static class MaterialPaints
    {
        public static SKPaint LenearGradientBrushFill(int width, int height)
        {
            SKPaint paint = new SKPaint();
            // Random opaque color; the gradient shader set below supplies the visible fill.
            paint.Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte());
            paint.IsStroke = false;

            // Two random stops from the top-left corner to (width, height); Clamp gives points
            // past either end the nearest stop color.
            paint.Shader = SKShader.CreateLinearGradient(new SKPoint(0,0), new SKPoint(width, height), new SKColor[] {
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),},
                   null, SKShaderTileMode.Clamp);
            return paint;
        }

        public static SKPaint ShadowPaint(float sigma)
        {
            return new SKPaint()
            {
                Color = SKColors.Black,
                IsAntialias = true,
                IsStroke = false,
                MaskFilter = SKMaskFilter.CreateBlur(SKBlurStyle.Solid, sigma)
            };
        }
        public static SKPaint CreatePaintShade(SKColor color, byte reduceAlpha)
        {
            return new SKPaint()
            {
                Color = new SKColor(color.Red, color.Green, color.Blue).WithAlpha((byte)(255 - reduceAlpha)),
                IsAntialias = true,
                IsStroke = false,
            }; ;
        }
    }
}
