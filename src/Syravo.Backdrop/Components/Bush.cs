/*
 * Draws a bush outline from ten points scaled by Width, with its height 0.6 of the width and its
 * bottom-left corner at StartPosition. The canvas is translated inside Save/Restore, so the
 * caller's transform is unchanged afterwards. Each Draw replaces the path, and Dispose frees the
 * last one.
 */
using SkiaSharp;

using System;

namespace Syravo.Backdrop.Components
{
    public class Bush : IDisposable
    {
        private SKCanvas _canvas;
        private SKPath _bush;

        public Bush(SKCanvas canvas)
        {
            _canvas = canvas;
        }

        public float Width { get; set; } = 100f;
        public SKPoint StartPosition { get; set; }
        public SKPaint BushPaint { get; set; }

        public void Draw()
        {
            _canvas.Save();
            float width = Width;
            float height = width * 0.6f;
            _canvas.Translate(StartPosition);

            // The points are in local coordinates with negative y going up, and the outline starts
            // and ends at (0,0). The outline bulges past the base on both sides, to -0.05 and 1.05
            // of the width. With Width 100, the top point is at (50, -60).
            SKPoint[] bushPoints = {
                new SKPoint(0               , 0),
                new SKPoint(-(width * 0.05f), -(height * 0.5f)),
                new SKPoint(width * 0.15f   , -(height * 0.8f)),
                new SKPoint(width * 0.35f   , -(height * 0.75f)),
                new SKPoint(width * 0.5f    , -height),
                new SKPoint(width * 0.7f    , -(height * 0.85f)),
                new SKPoint(width * 0.9f    , -(height * 0.7f)),
                new SKPoint(width * 1.05f   , -(height * 0.4f)),
                new SKPoint(width           , 0),
                new SKPoint(0               , 0),
            };

            _bush?.Dispose();
            _bush = new SKPath();
            _bush.MoveTo(bushPoints[0]);
            _bush.MultiCurveTo(bushPoints, true);
            _canvas.DrawPath(_bush, BushPaint);
            _canvas.Restore();
        }

        public void Dispose()
        {
            _bush?.Dispose();
        }
    }
}
