/*
 * Draws a tree at StratPoint, with every size a fraction of Total: a tapered trunk with four thin
 * root bars, then a canopy of an oval and three circles placed on the trunk's top. Each Draw
 * rebuilds both paths and disposes the old ones; Dispose frees the last pair. TrunkPaint and
 * LeavePaint must be set before Draw.
 */
using SkiaSharp;

using System;

namespace Syravo.Backdrop.Components
{
    public class BanyanTree : IDisposable
    {
        private SKPath _trunk;
        private SKPath _leaves;

        public SKPoint StratPoint { get; set; }

        public SKPaint LeavePaint { get; set; }

        public SKPaint TrunkPaint { get; set; }

        public float Total { get; set; } = 400f;

        public void Draw(SKCanvas canvas)
        {
            // With the default Total of 400, the trunk is 240 tall, 48 wide at its base and 24
            // wide at its top.
            float trunkHeight = Total * 0.6f;
            float trunkWidth = Total * 0.12f;

            _trunk?.Dispose();
            _trunk = new SKPath();
            _trunk.MoveTo(StratPoint.X - trunkWidth / 2, StratPoint.Y);
            _trunk.LineTo(StratPoint.X - trunkWidth / 4, StratPoint.Y - trunkHeight);
            _trunk.LineTo(StratPoint.X + trunkWidth / 4, StratPoint.Y - trunkHeight);
            _trunk.LineTo(StratPoint.X + trunkWidth / 2, StratPoint.Y);
            _trunk.Close();

            // Hanging roots
            for (int i = -2; i <= 2; i++)
            {
                // i runs from -2 to 2 and skips 0, which gives four bars at ±0.18 and ±0.36 of
                // Total. With Total 400 they sit at ±72 and ±144, each 7.68 wide.
                if (i == 0) continue;
                float x = StratPoint.X + i * Total * 0.18f;
                _trunk.AddRect(new SKRect(x - trunkWidth * 0.08f, StratPoint.Y - trunkHeight, x + trunkWidth * 0.08f, StratPoint.Y));
            }

            canvas.DrawPath(_trunk, TrunkPaint);

            // Wide canopy
            _leaves?.Dispose();
            _leaves = new SKPath();
            // The canopy is centred on the trunk's top. The trunk is drawn first, so the leaves
            // cover its upper end.
            SKPoint center = new SKPoint(StratPoint.X, StratPoint.Y - trunkHeight);
            _leaves.AddOval(new SKRect(center.X - Total * 0.55f, center.Y - Total * 0.3f, center.X + Total * 0.55f, center.Y + Total * 0.05f));
            _leaves.AddCircle(center.X - Total * 0.3f, center.Y - Total * 0.2f, Total * 0.2f);
            _leaves.AddCircle(center.X, center.Y - Total * 0.3f, Total * 0.25f);
            _leaves.AddCircle(center.X + Total * 0.3f, center.Y - Total * 0.2f, Total * 0.2f);
            // With Winding fill, the places where the oval and circles overlap stay filled and the
            // canopy draws as one solid shape.
            _leaves.FillType = SKPathFillType.Winding;

            canvas.DrawPath(_leaves, LeavePaint);
        }

        public void Dispose()
        {
            _leaves?.Dispose();
            _trunk?.Dispose();
        }
    }
}
