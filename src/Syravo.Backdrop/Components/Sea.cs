/*
 * Draws a sea onto the canvas given to the constructor in one of two styles chosen by View: an
 * isometric stack of eight randomly shaped, gradient-filled wave bands, or a row of wave crests
 * along SkyLine filled down to the canvas bottom. For the split style, a random value taken once
 * at construction picks one of two crest builders, so an instance keeps the same look across
 * redraws. Values of View other than these two cases draw nothing. Each draw disposes and
 * recreates its path, paint and shader, and Dispose releases whatever remains.
 */
using SkiaSharp;
using System.Collections.Generic;
using System;

namespace Syravo.Backdrop.Components
{
    public class Sea : CreatorExtensions, IDisposable
    {
        #region Fields

        private SKCanvas _canvas;

        private SKPath _wave;

        private float _canvasWidth;

        private float _canvasHeight;

        private SKPaint _wavePaint;

        private SKShader _shader;

        /// <summary>
        /// Drawn once in the constructor and compared with 0.5 in Draw to choose between
        /// DrawSplited2 and DrawSplited1.
        /// </summary>
        private float _random;

        #endregion

        #region Properties

        public float Size { get; set; } = 50f;

        public float SkyLine { get; set; }

        public float WidthMultiplyer { get; set; } = 2.4f;

        public SKColor WaterColor { get; set; }

        public SeaView View { get; set; }

        #endregion

        #region Ctor

        public Sea(SKCanvas canvas, float canvasWidth, float canvasHeight)
        {
            _canvas = canvas;
            _canvasWidth = canvasWidth;
            _canvasHeight = canvasHeight;

            _random = RandomValues.RandFloat();
        }

        #endregion

        #region Methods

        public void Draw()
        {
            switch (View)
            {
                case SeaView.Ispmetric:
                    DrawIsoMetric();
                    break;

                case SeaView.Splited:
                    if(_random > 0.5f)
                        DrawSplited2();
                    else
                        DrawSplited1();
                    break;
            }
        }

        /// <summary>
        /// Only the alpha of WaterColor is replaced, and the new value is kept in the property, so
        /// later Draw calls also use it.
        /// </summary>
        public void ReDraw(float opacity)
        {
            WaterColor = WaterColor.WithAlpha(Util.ConvertFloatToAlpha(opacity));
            Draw();
        }

        private void DrawIsoMetric()
        {
            _canvas.Save();

            var YSize = SkyLine / 6;

            // The origin moves to the bottom centre, so x runs from -halfWidth to halfWidth and
            // every band's y is negative, going upward.
            _canvas.Translate(_canvasWidth / 2, _canvasHeight); 

            SKColor[] gradientColors = { SKColors.White, WaterColor };

            _wave?.Dispose();
            _wave = new SKPath();
            _wavePaint?.Dispose();
            _wavePaint = new SKPaint() { Color = SKColors.Black, IsAntialias = true };

            var count = 8;
            var dashH = SkyLine;
            var h = SkyLine / count;
            var halfWidth = _canvasWidth * 0.5f;

            var rarity = Switcher();
            
            SKPoint start = new SKPoint(halfWidth, -dashH);
            // The right end starts at SkyLine above the bottom and the left end SkyLine/30 higher
            // still (YSize/5), giving each band a slight tilt.
            SKPoint end = new SKPoint(-halfWidth, -(dashH + YSize/5));

            for (int i = 0; i < count; i++)
            {
                _wave.Reset();
                _wavePaint.Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte());

                _wave.MoveTo(-halfWidth, 0);
                _wave.LineTo(halfWidth, 0);

                // The offset size is drawn from h/2 to h and its sign flips on every band, so
                // neighbouring bands bend opposite ways; dividing by 3 below is integer division,
                // so -7 becomes -2.
                int upDown = rarity ? -RandomValues.RandInt((int)(h / 2), (int)h) : RandomValues.RandInt((int)(h / 2), (int)h);
                rarity = !rarity;

                var x = RandomValues.RandFloat(0.1f, 0.3f);
                SKPoint p2 = PointExtentions.FindAPointBewtwen(ref end, ref start, _canvasWidth * x);
                p2.Y = p2.Y + upDown/3;

                x = RandomValues.RandFloat(0.4f, 0.6f);
                SKPoint p3 = PointExtentions.FindAPointBewtwen(ref end, ref start, _canvasWidth * x);
                p3.Y = p3.Y - upDown / 3;

                x = RandomValues.RandFloat(0.7f, 0.9f);
                SKPoint p4 = PointExtentions.FindAPointBewtwen(ref end, ref start, _canvasWidth * x);
                p4.Y = p4.Y + upDown / 3;

                // Points run right to left, continuing from start where the line above ended, and
                // the fill closes the band back to the bottom-left corner.
                SKPoint[] points = { start, p4, p3, p2, end };

                _wave.LineTo(start);

                _wave.MultiCurveTo(points, true);

                // The gradient goes from white at 1.1·h above the lower endpoint to WaterColor at
                // that endpoint, clamped; with h 50 it spans 55 units.
                SKPoint heightPoint = end.Y > start.Y ? end : start;
                SKPoint heightPoint2 = new SKPoint(heightPoint.X, heightPoint.Y - (h * 1.1f));

                _shader?.Dispose();
                _shader = SKShader.CreateLinearGradient(heightPoint2, heightPoint, gradientColors, null, SKShaderTileMode.Clamp);
                _wavePaint.Shader = _shader;
                _canvas.DrawPath(_wave, _wavePaint);
                
                // Each band's top moves down by h, so later bands are drawn lower and over earlier
                // ones; with SkyLine 400, the tops fall at -400, -350 and so on down to -50.
                end.Y += h;
                start.Y += h;
            }

            _canvas.Restore();
        }

        private void DrawSplited1()
        {
            float width = Size * WidthMultiplyer;

            SKPoint startPoint = new SKPoint(0, SkyLine);

            _wavePaint?.Dispose();
            _wavePaint = new SKPaint
            {
                Color = (WaterColor),
                IsAntialias = true
            };

            _wave?.Dispose();
            _wave = new SKPath();
            _wave.MoveTo(startPoint);

            // The loop runs steps + 1 times so the crests extend past the right edge; with the
            // default width 120 and a canvas 1000 wide, steps is 8 and nine crests reach x = 1080.
            var steps = (int)(_canvasWidth / width);

            for (int i = 0; i < steps + 1; i++)
            {
                // The crest lies 0.7 of the width to the right and 0.7·Size up; the first control
                // point sits 0.3·Size right of and below the midpoint, and the second one
                // 0.15·Size right of and above it, giving a sharp crest and a softer fall.
                SKPoint controlPoint = new SKPoint(startPoint.X + (width * 0.7f), startPoint.Y - (Size * 0.7f));
                SKPoint p = PointExtentions.FindMidPoint(startPoint, controlPoint);
                SKPoint cp = new SKPoint(p.X + Size * 0.3f, p.Y + Size * 0.3f);
                _wave.QuadTo(cp, controlPoint);

                SKPoint endPoint = new SKPoint(startPoint.X + width, startPoint.Y);
                p = PointExtentions.FindMidPoint(controlPoint, endPoint);
                cp = new SKPoint(p.X + Size * 0.15f, p.Y - Size * 0.15f);
                _wave.QuadTo(cp, endPoint);

                startPoint.X += width;
            }

            // These two lines run to the bottom corners so the filled shape covers everything
            // below the waves.
            _wave.LineTo(_canvasWidth, _canvasHeight);
            _wave.LineTo(0, _canvasHeight);

            _canvas.DrawPath(_wave, _wavePaint);
        }

        private void DrawSplited2()
        {
            float width = Size * WidthMultiplyer;

            SKPoint startPoint = new SKPoint(0, SkyLine);

            _wavePaint?.Dispose();
            _wavePaint = new SKPaint
            {
                Color = (WaterColor),
                IsAntialias = true
            };

            _wave?.Dispose();
            _wave = new SKPath();
            _wave.MoveTo(startPoint);

            var steps = (int)(_canvasWidth / width);

            // Unlike DrawSplited1, each crest adds three points (the rising control, the crest and
            // the base end) with no falling control, and MultiCurveTo turns the whole list into
            // the outline.
            List<SKPoint> points = new List<SKPoint>();

            for (int i = 0; i < steps + 1; i++)
            {
                SKPoint controlPoint = new SKPoint(startPoint.X + (width * 0.7f), startPoint.Y - (Size * 0.7f));
                SKPoint p = PointExtentions.FindMidPoint(startPoint, controlPoint);
                SKPoint cp = new SKPoint(p.X + Size * 0.3f, p.Y + Size * 0.3f);
                points.Add(cp);
                points.Add(controlPoint);

                SKPoint endPoint = new SKPoint(startPoint.X + width, startPoint.Y);
                points.Add(endPoint);
                startPoint.X += width;
            }
            _wave.MultiCurveTo(points.ToArray(), false);

            _wave.LineTo(_canvasWidth, _canvasHeight);
            _wave.LineTo(0, _canvasHeight);

            _canvas.DrawPath(_wave, _wavePaint);
        }

        public void Dispose()
        {
            _wavePaint?.Dispose();
            _shader?.Dispose();
            _wave?.Dispose();
        }

        #endregion
    }
}
