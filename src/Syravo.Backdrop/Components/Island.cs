/*
 * Draws an island as a curved outline hanging to the left of its Start point, first a black shadow
 * shape and then the coloured island shape over it. Both shapes use the same smoothing routine on
 * six control points stepping down from Height above Start to Start itself. The paints and the
 * single path are rebuilt on each Draw, which takes the canvas as an argument, and Dispose
 * releases them.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop.Components
{
    public class Island : CreatorExtensions, IDisposable
    {
        #region Field

        private SKPaint _isLandPaint;
        private SKPaint _shadowPaint;

        private SKPath _isLand;

        #endregion

        #region Properties

        public float Height { get; set; }
        public float Width { get; set; }

        public SKPoint Start { get; set; }

        public SKColor Color { get; set; }

        #endregion

        #region Methods

        public void Draw(SKCanvas canvas)
        {
            _shadowPaint?.Dispose();
            _shadowPaint = new SKPaint
            {
                Color = SKColors.Black,
                IsAntialias = true,
            };

            _isLandPaint?.Dispose();
            _isLandPaint = new SKPaint
            {
                Color = Color,
                IsAntialias = true
            };


            var y = Start.Y - Height;
            var x = Start.X;

            _isLand?.Dispose();
            _isLand = new SKPath();

            int totPoints = 6;
            var h = Height / totPoints;
            var w = Width / totPoints;

            // The points run from Height above Start down to Start in sixth steps, swinging left
            // by varying fractions of Width; with Width 60 and Height 120, w is 10 and h is 20, so
            // the first point is (x-40, y+20).
            SKPoint[] controlPoints = {
                new SKPoint(x - w * 4, y + h),
                new SKPoint(x - w * 2, y + 2 * h),
                new SKPoint(x - w * 5, y + 3 * h),
                new SKPoint(x - w * 3, y + 4 * h),
                new SKPoint(x - w * 5, y + 5 * h),
                new SKPoint(x - w * 1, y + 6 * h),
            };

            var shadowOffset = 10;

            // The second, fourth and sixth points are pushed left and down by 10 (plus 3 and 6
            // more), so the black shape pokes out from under the island on those bulges.
            SKPoint[] controlPointsShadow = {
                new SKPoint(x - w * 4, y + h),
                new SKPoint(x - w * 2 - shadowOffset, y + 2 * h + shadowOffset),
                new SKPoint(x - w * 5, y + 3 * h),
                new SKPoint(x - w * 3 - shadowOffset - 3, y + 4 * h + shadowOffset),
                new SKPoint(x - w * 5, y + 5 * h),
                new SKPoint(x - w * 1 - shadowOffset - 6, y + 6 * h + shadowOffset),
            };

            _isLand.MoveTo(new SKPoint(x, y));
            Multicurve(_isLand, totPoints, controlPointsShadow);

            canvas.DrawPath(_isLand, _shadowPaint);

            // Reset lets the same path object be reused for the island after the shadow has been
            // drawn.
            _isLand.Reset();
            _isLand.MoveTo(new SKPoint(x, y));
            Multicurve(_isLand, totPoints, controlPoints);
            canvas.DrawPath(_isLand, _isLandPaint);
        }

        /// <summary>
        /// Each point is used as a quadratic control with the curve ending at the midpoint to the
        /// next point, which joins the segments smoothly; with (x-40, y+20) and (x-20, y+40) the
        /// first segment ends at (x-30, y+30). The path then steps to point tot-1 and back to
        /// Start, so tot must not exceed the array length.
        /// </summary>
        private void Multicurve(SKPath path, int tot, SKPoint[] controlPoints)
        {
            for (var i = 0; i < controlPoints.Length - 1; i++)
            {
                var cpi = controlPoints[i];
                var cpi1 = controlPoints[i + 1];
                var midPoint = new SKPoint((cpi.X + cpi1.X) / 2, (cpi.Y + cpi1.Y) / 2);
                path.QuadTo(cpi, midPoint);
            }
            path.LineTo(controlPoints[tot - 1]);
            path.LineTo(Start);
        }

        public void Dispose()
        {
            _isLand?.Dispose();
            _shadowPaint?.Dispose();
            _isLandPaint?.Dispose();
        }

        #endregion
    }
}
