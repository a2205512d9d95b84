/*
 * Draws a white, filled cloud shape onto the canvas passed to the constructor. Type chooses
 * between two shapes: a scattered outline built from two half circles joined by a conic hump, or a
 * heavy band of random circles running along the width. Each draw disposes the previous path and
 * paint and builds new ones, so only the last drawn pair is held until Dispose. Alpha is read when
 * the paint is built, so it must be set before Draw. A Type other than the two handled draws
 * nothing.
 */
using SkiaSharp;

using System;

namespace Syravo.Backdrop.Components
{
    public class Cloud : IDisposable
    {
        private readonly SKCanvas _canvas;

        private readonly float _width;

        private SKPaint? _cloudPaint;

        private float _height;

        private SKPath? _path;

        /// <summary>
        /// Opacity of the cloud paint; the default 0xff is fully opaque.
        /// </summary>
        public byte Alpha { get; set; } = 0xff;

        public Cloud(SKCanvas canvas, float width = 0, float height = 0)
        {
            _canvas = canvas;
            _width = width;
            _height = height;
        }

        /// <summary>
        /// Horizontal span of the scattered cloud, measured from StartPoint; DrawHeavy ignores it.
        /// </summary>
        public float Size { get; set; }

        /// <summary>
        /// Left end of the scattered cloud's flat base; DrawHeavy ignores it and always starts at
        /// the origin.
        /// </summary>
        public SKPoint StartPoint { get; set; }

        public CloudType Type { get; set; }

        public void Dispose()
        {
            _path?.Dispose();
            _cloudPaint?.Dispose();
        }

        public void Draw()
        {
            switch (Type)
            {
                case CloudType.Scattered:
                    DrawScattered();
                    break;

                case CloudType.Heavy:
                    DrawHeavy();
                    break;
            }
        }

        /// <summary>
        /// Circles are centred on y = 0, and each one moves the next centre right by its own
        /// radius, so neighbours overlap. For example, radii 30 and 100 give centres at x = 0, 30
        /// and 130.
        /// </summary>
        public void DrawHeavy()
        {
            SKPoint position = new SKPoint(0, 0);

            _path?.Dispose();
            _path = new SKPath();
            _path.MoveTo(0, 0);

            while (true)
            {
                // Roughly 40% of circles take a large radius from RandInt(70, 150); the rest take
                // a small one from RandInt(20, 40).
                int size = RandomValues.RandFloat() > 0.6f ? RandomValues.RandInt(70, 150) : RandomValues.RandInt(20, 40);

                _path.AddCircle(position.X, position.Y, size);

                // The test runs after the circle is added, so the last circle's centre lies past
                // _width. Even with _width 0, two circles are drawn.
                if (position.X > _width)
                    break;

                position.X += size;
            }

            _cloudPaint?.Dispose();
            _cloudPaint = new SKPaint
            {
                Color = SKColors.White.WithAlpha(Alpha),
                IsAntialias = true,
                IsStroke = false
            };

            _canvas.DrawPath(_path, _cloudPaint);
        }

        public void DrawScattered()
        {
            // Points

            SKPoint end = new SKPoint(StartPoint.X + Size, StartPoint.Y);

            // Size is split 25/50/25. For example, Size 200 gives parts of 50, 100 and 50.
            float part_1_size = Size * 0.25f;
            var part_2_size = Size * 0.5f;
            float part_3_size = Size * 0.25f;

            // Circle 1

            SKRect c1_area = new SKRect(
                StartPoint.X + part_1_size / 2,
                StartPoint.Y - part_1_size,
                StartPoint.X + part_1_size + part_1_size / 2,
                StartPoint.Y);

            // Circle 2

            SKPoint c2_point = new SKPoint(StartPoint.X + part_1_size, StartPoint.Y);

            // Circle 3

            SKRect c3_area = new SKRect(
                end.X - part_3_size - part_3_size / 2,
                StartPoint.Y - part_3_size,
                end.X - part_3_size / 2,
                StartPoint.Y);

            // With StartPoint (0,100) and Size 200: end is (200,100), back_left_1 is (175,50) and
            // back_left_2 is (150,50), the top of the right half circle.
            SKPoint back_left_1 = new SKPoint(end.X - part_3_size / 2, StartPoint.Y - part_1_size);
            SKPoint back_left_2 = new SKPoint(back_left_1.X - part_3_size / 2, back_left_1.Y);

            // Circle 4

            SKPoint c4_target = new SKPoint(c2_point.X + part_2_size / 2, StartPoint.Y - part_2_size - part_2_size / 2);

            _path?.Dispose();
            _path = new SKPath();

            _path.MoveTo(StartPoint);

            // Half circle on the rect (25,50)-(75,100), starting at 90° (its bottom, since y grows
            // downward) and sweeping 180° through the left edge to its top at (50,50).
            _path.AddArc(c1_area, 90, 180);
            _path.LineTo(c2_point.X, c2_point.Y - part_1_size);
            // Hump from (50,50) to (150,50), pulled toward c4_target (100,-50) with weight 0.5, so
            // it rises well above the small circles.
            _path.ConicTo(c4_target, back_left_2, 0.5f);
            // Right half circle on (125,50)-(175,100), from its top at (150,50) round the right
            // side to its bottom at (150,100). The following LineTo then runs the flat base back
            // to (50,100).
            _path.AddArc(c3_area, -90, 180);
            _path.LineTo(c2_point.X, StartPoint.Y);

            _cloudPaint?.Dispose();
            _cloudPaint = new SKPaint
            {
                Color = SKColors.White.WithAlpha(Alpha),
                IsAntialias = true,
                IsStroke = false
            };

            _canvas.DrawPath(_path, _cloudPaint);
        }
    }
}
