/*
 * Draws a looping stroked outline made from ten points placed above StartPosition and smoothed by
 * MultiCurveTo. Its height is a third of Size. The canvas is translated inside Save/Restore, so
 * the offset does not carry over to later drawing. The path and paint stay in fields until
 * Dispose.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop
{
    public class Sewer : IDisposable
    {
        private SKCanvas _canvas;
        private SKPaint _sewerPaint;
        private SKPath _sewer;

        public Sewer(SKCanvas canvas)
        {
            _canvas = canvas;
        }

        public SKPoint StartPosition { get; set; }
        public float Size { get; set; } = 300f;

        public void Draw()
        {
            _canvas.Save();
            float width = Size;
            // A Size of 300 gives a height of 99.
            float height = width * 0.33f;
            _canvas.Translate(StartPosition);

            // Local coordinates relative to StartPosition. The y values climb from −0.1h to −0.5h
            // and come back down, and the first and last points match, so the curve ends where it
            // began.
            SKPoint[] sewerPoints = {
                new SKPoint(-(width * 0.09f), -(height * 0.1f)),
                new SKPoint(-(width * 0.39f), -(height * 0.2f)),
                new SKPoint(-(width * 0.19f), -(height * 0.3f)),
                new SKPoint(-(width * 0.5f) , -(height * 0.4f)),
                new SKPoint(0               , -(height * 0.5f)),
                new SKPoint(width * 0.32f   , -(height * 0.4f)),
                new SKPoint(width * 0.22f   , -(height * 0.3f)),
                new SKPoint(width * 0.42f   , -(height * 0.2f)),
                new SKPoint(width * 0.09f   , -(height * 0.1f)),
                new SKPoint(-(width * 0.09f), -(height * 0.1f)),
            };

            // White at alpha 80.
            _sewerPaint = new SKPaint
            {
                Color = new SKColor(255, 255, 255).WithAlpha(80),
                StrokeWidth = 5,
                StrokeCap = SKStrokeCap.Round,
                IsAntialias = true
            };

            _sewer = new SKPath();
            // MultiCurveTo starts from the current point, so the MoveTo must come first.
            _sewer.MoveTo(sewerPoints[0]);
            _sewer.MultiCurveTo(sewerPoints, true);
            _canvas.DrawPath(_sewer, _sewerPaint);
            // Restore undoes the Translate made after Save.
            _canvas.Restore();
        }

        public void Dispose()
        {
            _sewer?.Dispose();
            _sewerPaint?.Dispose();
        }
    }
}
