/*
 * Fills a path supplied by the caller with a regular polygon or a five-point star centred on a
 * position. The path is reset first, and a null path is silently ignored.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop
{
    public static class GeometryFactory
    {
        public static void CreatePolygon(int side, float size, SKPoint pos, SKPath path)
        {
            if (path == null)
                return;

            path.Reset();
            // The first vertex sits straight above the centre, and the sin/−cos offsets then move
            // clockwise on a y-down canvas. For example, side 4 and size 10 at (0,0) give (0,-10),
            // (10,0), (0,10), (-10,0).
            path.MoveTo(pos.X, pos.Y - size);
            for (int i = 1; i < side; i++)
            {
                double angle = (float)i / side * 2 * Math.PI;
                path.LineTo(pos + new SKPoint(size * (float)Math.Sin(angle), -size * (float)Math.Cos(angle)));

            }
            path.Close();
        }

        public static void CreateStar(float size, Position pos, SKPath path)
        {
            if (path == null)
                return;

            path.Reset();
            path.MoveTo(pos.X, pos.Y - size);
            for (int i = 1; i < 5; i++)
            {
                // Each step advances by 144°, so the path visits every second vertex of a pentagon
                // and Close completes a pentagram.
                var angle = i * 4 * Math.PI / 5;
                path.LineTo(new SKPoint(pos.X, pos.Y) + new SKPoint(size * (float)Math.Sin(angle), -size * (float)Math.Cos(angle)));
            }
            path.Close();
        }
    }
}
