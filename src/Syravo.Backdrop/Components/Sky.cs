/*
 * Draws stacked translucent stripes on a canvas. Draw splits the height SkyLine into
 * SkyRippleCount equal stripes, draws each one above the last and raises the alpha for the next.
 * Draw changes the ripple points and the alpha itself, so set them again before each call.
 * SkyOrnament only carries settings.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop.Components
{
    public class Sky : CreatorExtensions, IDisposable
    {
        private readonly byte _alphaRise;

        private readonly SKCanvas _canvas;

        private byte _alpha;

        private SKPaint _skyPaint;

        private SKPath _skyPath;

        public Sky(SKCanvas canvas, byte alpha, byte alphaRise)
        {
            _canvas = canvas;
            _alpha = alpha;
            _alphaRise = alphaRise;
        }

        public SKColor Color { get; set; }

        public int SkyRippleCount { get; set; }

        public SKPoint SkyRippleStart { get; set; }

        public SKPoint SkyRippleEnd { get; set; }

        public float SkyLine { get; set; }

        public float Skewer { get; set; }

        public void Dispose()
        {
            _skyPath?.Dispose();
            _skyPaint?.Dispose();
        }

        public void Draw()
        {
            // Stripe height. For example, SkyLine 300 with 3 ripples gives 100, so a start at y
            // 500 yields bands 500–400, 400–300 and 300–200.
            var size = SkyLine / SkyRippleCount;

            _skyPaint?.Dispose();
            _skyPaint = new SKPaint { IsStroke = false, IsAntialias = true };

            for (var x = 0; x < SkyRippleCount; x++)
            {
                // Only the RGB channels of Color are used, and the alpha comes from _alpha.
                _skyPaint.Color = new SKColor(Color.Red, Color.Green, Color.Blue).WithAlpha(_alpha);
                _skyPath?.Dispose();
                _skyPath = new SKPath();

                _skyPath.MoveTo(SkyRippleStart);
                _skyPath.LineTo(SkyRippleEnd);
                _skyPath.LineTo(SkyRippleEnd.X, SkyRippleEnd.Y - size);
                _skyPath.LineTo(SkyRippleStart.X, SkyRippleStart.Y - size);
                _skyPath.LineTo(SkyRippleStart);

                // Moving both edge points up by one stripe makes the next band start where this
                // one ended.
                SkyRippleStart = new SKPoint(SkyRippleStart.X, SkyRippleStart.Y - size);
                SkyRippleEnd = new SKPoint(SkyRippleEnd.X, SkyRippleEnd.Y - size);

                _canvas.DrawPath(_skyPath, _skyPaint);

                // Each stripe is _alphaRise more opaque than the last, and the byte sum wraps past
                // 255 in the default unchecked context.
                _alpha += _alphaRise;
            }
        }
    }

    public class SkyOrnament
    {
        public SkyOrnamentType Type { get; set; }

        public SKPaint Paint { get; set; }

        public SKPoint StartPosition { get; set; }

        public float Size { get; set; }

        public int Max { get; set; } = 1;

        public int Min { get; set; } = 1;
    }
}
