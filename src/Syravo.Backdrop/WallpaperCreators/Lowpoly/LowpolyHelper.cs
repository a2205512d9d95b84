/*
 * Low-poly background helpers. CreateBasic fills the canvas and hands back a path and an overlay
 * paint. CreatePoints lays out a columns × rows grid spanning the canvas, and MovePoints jitters
 * each grid point by a random amount. MakeTriangled and MakeSquared then walk every grid cell,
 * drawing triangles or quads with a random black or white, low-alpha tint. Both Make methods
 * dispose the path and overlay paint they receive, so CreateBasic must be called again before
 * another pass.
 */
using SkiaSharp;

using Syravo.Auxiliary.Colors;


namespace Syravo.Backdrop.WallpaperCreators.Lowpoly
{
    public static class LowpolyHelper
    {
        /// <summary>
        /// Each cell is split along its top-right to bottom-left diagonal into two triangles. Each
        /// triangle is filled with paint and then tinted with lowpolyPaint.
        /// </summary>
        public static void MakeTriangled(SKCanvas myCanvas, SKPaint paint, SKPath path, SKPaint lowpolyPaint, int rows, int colums, out int xdis, out int ydis, int widht, int height)
        {
            var points = CreatePoints(widht, height, rows, colums, out xdis, out ydis);

            // Jitter reaches 30–80% of the horizontal spacing; with xdis 100, a point moves by up
            // to about 30..80 px on each axis.
            float scalex = xdis * RandomValues.RandFloat(0.3f, 0.8f);
            float scaley = xdis * RandomValues.RandFloat(0.3f, 0.8f);

            MovePoints(rows, colums, points, scalex, scaley);

            // Stops one short of each bound, because every cell also reads the next row and
            // column.
            for (int row = 0; row < rows - 1; row++)
            {
                for (int column = 0; column < colums - 1; column++)
                {
                    path.Reset();
                    path.MoveTo(points[column, row]);
                    path.LineTo(points[column + 1, row]);
                    path.LineTo(points[column, row + 1]);
                    path.LineTo(points[column, row]);

                    // A coin flip chooses a black or white tint, with alpha 10..30, so
                    // neighbouring triangles differ slightly in shade.
                    SKColor scolor = RandomValues.RandFloat() > 0.5f ? SKColors.Black : SKColors.White;
                    scolor = scolor.WithAlpha(RandomValues.RndByte(10, 30));

                    lowpolyPaint.Color = scolor;
                    // The base fill is drawn first, so the tint only darkens or lightens it.
                    myCanvas.DrawPath(path, paint);

                        myCanvas.DrawPath(path, lowpolyPaint);

                    path.Reset();
                    path.MoveTo(points[column + 1, row]);
                    path.LineTo(points[column + 1, row + 1]);
                    path.LineTo(points[column, row + 1]);
                    path.LineTo(points[column + 1, row]);

                    scolor = RandomValues.RandFloat() > 0.5f ? SKColors.Black : SKColors.White;
                    scolor = scolor.WithAlpha(RandomValues.RndByte(10, 30));

                    lowpolyPaint.Color = scolor;
                    myCanvas.DrawPath(path, paint);

                        myCanvas.DrawPath(path, lowpolyPaint);
                }
            }

            // Disposes the caller's overlay paint and path.
            lowpolyPaint.Dispose();
            path.Dispose();
        }

        public static void CreateBasic(SKPaint paint, SKCanvas myCanvas, out SKPath path, out SKPaint lowpolyPaint)
        {
            myCanvas.DrawPaint(paint);

            path = new SKPath();
            // The starting colour is overwritten for every cell by the Make methods.
            lowpolyPaint = new SKPaint
            {
                Color = (SKColors.Black).WithAlpha(70)
            };
        }

        public static void MakeSquared(SKCanvas myCanvas, SKPath path, SKPaint lowpolyPaint, int rows, int colums, out int xdis, out int ydis, int widht, int height)
        {
            var points = CreatePoints(widht, height, rows, colums, out xdis, out ydis);

            float scalex = xdis * RandomValues.RandFloat(0.3f, 0.5f);
            // A smaller range (30–50%) than MakeTriangled, so the quads stay closer to a regular
            // grid.
            float scaley = xdis * RandomValues.RandFloat(0.3f, 0.5f);

            MovePoints(rows, colums, points, scalex, scaley);

            for (int row = 0; row < rows - 1; row++)
            {
                for (int column = 0; column < colums - 1; column++)
                {
                    path.Reset();
                    path.MoveTo(points[column, row]);
                    path.LineTo(points[column + 1, row]);
                    path.LineTo(points[column + 1, row + 1]);
                    path.LineTo(points[column, row + 1]);
                    path.LineTo(points[column, row]);

                    SKColor scolor = RandomValues.RandFloat() > 0.5f ? SKColors.Black : SKColors.White;
                    scolor = scolor.WithAlpha(RandomValues.RndByte(10, 40));

                    lowpolyPaint.Color = scolor;
                    // Only the tint is drawn, so the CreateBasic fill shows through each quad.
                    // Alpha goes up to 40 here.
                    myCanvas.DrawPath(path, lowpolyPaint);
                }
            }

            lowpolyPaint.Dispose();
            path.Dispose();
        }

        public static void MovePoints(int rows, int colums, SKPoint[,] points, float scalex, float scaley)
        {
            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < colums; column++)
                {
                    SKPoint temp = points[column, row];

                    int posx = PointMover(temp.X, scalex);
                    int posy = PointMover(temp.Y, scaley);

                    SKPoint newPoint = new SKPoint(posx, posy);

                    points[column, row] = newPoint;
                }
            }
        }

        /// <summary>
        /// Casting truncates both bounds to int, so moved points land on whole pixels. For example,
        /// base 200 and scale 40 give RandInt(160, 240).
        /// </summary>
        public static int PointMover(float baseValue, float scale)
        {
            float minValue = baseValue - scale;
            float maxValue = baseValue + scale;

            return RandomValues.RandInt((int)minValue, (int)maxValue);
        }

        public static SKPoint[,] CreatePoints(int Width, int Height, int rows, int colums, out int xdis, out int ydis)
        {
            // Integer division needs at least 2 rows and 2 columns. Any remainder is dropped, so
            // with Width 1001 and 3 columns the spacing is 500 and the last x is 1000.
            xdis = Width / (colums - 1);
            ydis = Height / (rows - 1);

            // Indexed [column, row], the same order that every caller uses.
            SKPoint[,] points = new SKPoint[colums, rows];
            float startx = 0, starty = 0;

            for (int row = 0; row < rows; row++)
            {
                for (int column = 0; column < colums; column++)
                {
                    points[column,row] = new SKPoint(startx, starty);
                    // x resets to 0 at the start of each row, while y grows by ydis for each row.
                    startx += xdis;
                }

                starty += ydis;
                startx = 0;
            }

            return points;
        }
    }
}
