/*
 * Scatters 24 small translucent white ovals at random in a band Size wide, centred horizontally on
 * StartPosition and reaching above it. The canvas is translated inside Save/Restore. The paint is
 * recreated on each Draw, and Dispose frees the last one.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop.Components
{
    public class Grain : IDisposable
    {
        private SKCanvas _canvas;
        private SKPaint _grainPaint;

        public Grain(SKCanvas canvas)
        {
            _canvas = canvas;
        }

        public SKPoint StartPosition { get; set; }
        public float Size { get; set; } = 300f;

        public void Draw()
        {
            _canvas.Save();
            float width = Size;
            float height = width * 0.33f;
            _canvas.Translate(StartPosition);

            _grainPaint?.Dispose();
            _grainPaint = new SKPaint
            {
                Color = new SKColor(255, 255, 255).WithAlpha(80),
                IsAntialias = true
            };

            for (int i = 0; i < 24; i++)
            {
                float x = RandomValues.RandFloat(-(width * 0.5f), width * 0.5f);
                float y = -(height * 0.5f) * RandomValues.RandFloat();
                // The arguments are centre and radii, so with Size 300 each grain is 6 by 3 in
                // radius.
                _canvas.DrawOval(x, y, width * 0.02f, width * 0.01f, _grainPaint);
            }
            _canvas.Restore();
        }

        public void Dispose()
        {
            _grainPaint?.Dispose();
        }
    }
}
