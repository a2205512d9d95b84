/*
 * Draws a palm-like tree. A fan of curved leaves is centred TrunkLenght above StartPoint, then a
 * curved trunk runs from that centre down to the ground line at StartPoint.Y. The leaves are
 * filled and then outlined in LeavesColor. The trunk is filled and then stroked with a brush from
 * Paints. The leaf path stays in a field until the next Draw or Dispose.
 */
using SkiaSharp;


using System;

namespace Syravo.Backdrop.Components
{
    public class CoconutTree : CreatorExtensions, IDisposable
    {
        private SKPath? _leaves;

        public SKPoint StartPoint { get; set; }

        public float TrunkLenght { get; set; }

        public SKColor LeavesColor { get; set; }

        public void Draw(SKCanvas canvas)
        {
            _leaves?.Dispose();
            _leaves = new SKPath();
            SKPoint center = new SKPoint(StartPoint.X, StartPoint.Y - TrunkLenght);

            SKPoint point = new SKPoint();

            double angle = 0;
            int numOfLeaves = 8;

            // Eight directions spaced π/4 (45°) apart, starting at 0 (pointing right).
            double stepAngle = (Math.PI * 2) / numOfLeaves;

            int leavesLength = 150;

            for (int i = 0; i < numOfLeaves; i++)
            {
                // 3π/2 is 270°, which points straight up on a canvas whose y grows downward.
                double upAngle = (Math.PI * 3) / 2;

                // Skips the leaf at 90°, which would point straight down into the trunk.
                if(angle > Math.PI / 4 && angle < Math.PI - Math.PI / 4)
                {
                    angle += stepAngle;
                    continue;
                }

                point.X = center.X + ((float)(leavesLength * Math.Cos(angle)));
                point.Y = center.Y + ((float)(leavesLength * Math.Sin(angle)));

                // Non-upward leaves get their curve lifted by 0.8 × 150 = 120 px. The upward leaf
                // instead gets a sideways offset of 150/3 = 50 px, and its tip is moved 50 px up
                // and left.
                float lifter = angle == upAngle ? 0 : leavesLength * .8f;
                float firster = angle == upAngle ? (leavesLength / 3) : 0;

                if (angle == upAngle)
                {
                    point.X -= leavesLength / 3;
                    point.Y -= leavesLength / 3;
                }

                // Each leaf is two quads between the centre and the tip. The outgoing control
                // point is raised by lifter, and the return one by 0.7 × lifter. For the 0° leaf,
                // the controls sit at (cx+75, cy-120) and (cx+75, cy-84), and the gap between
                // these two curves gives the leaf its width.
                SKPoint middle = new SKPoint((point.X + center.X) / 2f + firster, (point.Y + center.Y) / 2f - lifter);
                _leaves.MoveTo(center);
                _leaves.QuadTo(middle, point);

                lifter = angle == upAngle ? 0 : lifter * 0.7f;
                firster = angle == upAngle ? firster * 0.5f : 0;

                middle = new SKPoint((point.X + center.X) / 2f + firster, (point.Y + center.Y) / 2f - lifter);
                _leaves.QuadTo(middle, center);

                angle += stepAngle;
            }

            using SKPaint paint = new SKPaint
            {
                Color = LeavesColor,
                IsAntialias = true
            };

            canvas.DrawPath(_leaves, paint);

            // A second pass strokes the same outline 5 px wide with round joins, thickening the
            // filled leaves.
            paint.IsStroke = true;
            paint.StrokeWidth = 5f;
            paint.StrokeJoin = SKStrokeJoin.Round;

            canvas.DrawPath(_leaves, paint);

            #region Trunk

            // Trunk

            int size = 30;

            using SKPath trunk = new SKPath();
            trunk.MoveTo(center);

            // Control points sit two thirds of TrunkLenght below the crown. The trunk foot spans
            // from StartPoint.X-75 to StartPoint.X-45, so the trunk leans in from the left.
            SKPoint p_mid = new SKPoint(center.X, center.Y + (TrunkLenght - TrunkLenght / 3f));
            trunk.QuadTo(p_mid, new SKPoint(StartPoint.X - leavesLength / 2, StartPoint.Y));

            // Define the trunk size

            trunk.LineTo(new SKPoint(StartPoint.X - (leavesLength / 2) + size, StartPoint.Y));

            p_mid = new SKPoint(center.X + (size / 3f), center.Y + (TrunkLenght - TrunkLenght / 3f));
            trunk.QuadTo(p_mid, center);

            using SKPaint brush = Paints.SolidBrushFill;

            canvas.DrawPath(trunk, brush);

            brush.IsStroke = true;
            // Integer division: 30 / 4 gives a stroke width of 7.
            brush.StrokeWidth = size / 4;

            canvas.DrawPath(trunk, brush);

            #endregion
        }

        public void Dispose()
        {
            _leaves?.Dispose();
        }
    }
}
