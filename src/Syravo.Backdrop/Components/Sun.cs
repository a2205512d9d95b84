/*
 * Draws a filled circle with eight straight rays around it on the shared canvas. Draw rebuilds its
 * paints and paths on every call after disposing the previous ones, and reads SunColor,
 * StartPosition and Size at that moment. Dispose releases whatever the last Draw left.
 */
using SkiaSharp;
using System;

namespace Syravo.Backdrop.Components
{
    public class Sun : CreatorExtensions, IDisposable
    {
        private SKCanvas _canvas;

        private SKPath _sun;

        private SKPath _shinePaths;

        private SKPaint _shinePaint;

        private SKPaint _paint;

        private SKShader _shader;

        public SKColor SunColor { get; set; }

        public SKPoint StartPosition { get; set; }

        public float Size { get; set; }

        public Sun(SKCanvas canvas)
        {
            _canvas = canvas;
        }

        public void Draw()
        {
            _paint?.Dispose();
            _paint = new SKPaint { Color = SunColor, IsAntialias = true };
            _shinePaths?.Dispose();
            _shinePaths = new SKPath();
            _sun?.Dispose();
            _sun = new SKPath();
            _sun.MoveTo(StartPosition);
            _sun.AddCircle(StartPosition.X, StartPosition.Y, this.Size);

            float rayLength = this.Size;
            // The gap is 30% of Size, and the ray length is then cut to 70%. For Size 100 the gap
            // is 30 and rayLength is 70.
            float gap = rayLength - (rayLength * 0.7f);

            rayLength -= gap;

            float centerX = StartPosition.X;
            float centerY = StartPosition.Y;
            SKPoint rayStart = new SKPoint();
            SKPoint rayEnd = new SKPoint();
            float angle = 0f;
            int rayCount = 8;
            float angleStep = (float)((Math.PI * 2) / rayCount);

            for (int i = 0; i < rayCount; i++)
            {
                // Rays run from Size + gap to 2·rayLength + gap from the centre, which is 1.3 to
                // 1.7 times Size. For Size 100 that is 130 to 170, at 45° steps from the positive
                // x axis.
                rayStart.X = centerX + (float)((this.Size + gap) * Math.Cos(angle));
                rayStart.Y = centerY + (float)((this.Size + gap) * Math.Sin(angle));
                rayEnd.X = centerX + (float)(((2f * rayLength) + gap) * Math.Cos(angle));
                rayEnd.Y = centerY + (float)(((2f * rayLength) + gap) * Math.Sin(angle));
                _shinePaths.MoveTo(rayStart);
                _shinePaths.LineTo(rayEnd);
                angle += angleStep;
            }

            _canvas.DrawPath(_sun, _paint);

            _shinePaint?.Dispose();
            // Stroke width is Size / 4.8 truncated to an int, so Size 100 gives 20.
            _shinePaint = CreateStrokedPaint(_paint.Color, (int)(this.Size / 4.8f));

            if (Switcher())
            {
                _shader?.Dispose();
                // The gradient reaches twice Size and fades the sun colour to transparent, so the
                // rays at 1.3 to 1.7 Size fade toward their tips. The old shader is disposed
                // first.
                _shinePaint.Shader = _shader = SKShader.CreateRadialGradient(StartPosition, (this.Size * 2), 
                    new SKColor[] {
                        _paint.Color,
                        new SKColor(_paint.Color.Red, _paint.Color.Green, _paint.Color.Blue).WithAlpha(0)
                    }, null, SKShaderTileMode.Clamp);
            }

            // Round caps extend each ray past both ends by half the stroke width.
            _shinePaint.StrokeCap = SKStrokeCap.Round;

            _canvas.DrawPath(_shinePaths, _shinePaint);
        }

        public void Dispose()
        {
            _paint?.Dispose();
            _shinePaint?.Dispose();
            _shader?.Dispose();
            _sun?.Dispose();
            _shinePaths?.Dispose();
        }
    }
}
