/*
 * Draws one hill onto the canvas passed to the constructor, as a filled outline from StartPosition
 * across Width, rising Height, with either a pointed peak or a rounded top. When IsSnowed is set,
 * it also builds a zigzag snow band at the top and draws it clipped to the hill's outline, so the
 * snow only shows inside the hill. Each Draw disposes and rebuilds both paths, so the properties
 * should be set before calling it. Dispose releases the paths and the hill paint.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop.Components
{
    public class Hill : CreatorExtensions, IDisposable
    {
        #region Field

        private SKPath _hill;
        private SKPath _snow;

        private SKCanvas _canvas;

        private SKPaint _hillPaint;

        #endregion

        #region Properties

        public SKPoint StartPosition { get; set; }

        public float Height { get; set; }

        public float Width { get; set; }

        public bool IsSnowed { get; set; }

        public SKColor Color { get; set; }

        public bool IsSharpTop { get; set; }

        #endregion

        #region Ctor
        
        public Hill(SKCanvas canvas)
        {
            _canvas = canvas;
            _hillPaint = new SKPaint
            {
                IsAntialias = true,
            };
        }

        #endregion

        #region Methods

        public void Draw()
        {
            // The colour is copied into the paint on every Draw, so a change to Color only shows
            // on the next call.
            _hillPaint.Color = Color;

            _hill?.Dispose();
            _hill = new SKPath();

            _hill.MoveTo(StartPosition);

            var peak = new SKPoint(StartPosition.X + Width / 2, StartPosition.Y - Height);
            var end = new SKPoint(StartPosition.X + Width, StartPosition.Y);

            if (IsSharpTop)
            {
                _hill.LineTo(peak);
                _hill.LineTo(end);
            }
            else
            {
                // Both cubic control points sit at cp, 15% above Height, so the curve's apex lands
                // at 0.25·Start.Y + 0.75·cp.Y; with Height 100 the mound tops out about 86 units
                // above the base, below the nominal peak.
                var cp = new SKPoint(StartPosition.X + Width / 2, StartPosition.Y - Height - (Height * 0.15f));
                _hill.CubicTo(cp, cp, end);
            }
            
            _canvas.DrawPath(_hill, _hillPaint);

            if (!IsSnowed)
                return;

            // Save is paired with Restore at the end so the clip set below limits only the snow
            // and not later drawing on the shared canvas.
            _canvas.Save();

            var y = StartPosition.Y - Height;
            // The band spans y to y + Height/4, and its lower edge alternates between that depth
            // and half of it; with Height 80 it alternates between 20 and 10 below the peak line.
            var sankH = Height / 4;
            using var snowPaint = Paints.WhitePaint;
            var steps = RandomValues.RandInt(18, 24);
            var snowDashWith = Width / steps;

            var snowH = sankH / 2;
            float x = StartPosition.X + snowDashWith;

            _snow?.Dispose();
            _snow = new SKPath();

            _snow.MoveTo(StartPosition.X, y);

            _snow.LineTo(StartPosition.X, y + sankH);

            var low = false;
            // There are exactly steps zigzag points, so the last one lands at StartPosition.X +
            // Width before the path returns to the top-right corner.
            for (int i = 0; i < steps; i++)
            {
                var rise = low ? 0 : snowH;
                _snow.LineTo(x, y + sankH - rise);
                low = !low;
                x += snowDashWith;
            }
            _snow.LineTo(StartPosition.X + Width, y);

            // Clipping to the hill outline trims the rectangular band to the hill's slopes.
            _canvas.ClipPath(_hill, SKClipOperation.Intersect, false);

            _canvas.DrawPath(_snow, snowPaint);

            _canvas.Restore();
        }

        public void Dispose()
        {
            _hill?.Dispose();
            _snow?.Dispose();
            _hillPaint?.Dispose();
        }

        #endregion
    }
}
