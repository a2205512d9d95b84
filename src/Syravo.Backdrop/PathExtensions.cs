/*
 * Path builders. MultiCurveTo smooths a list of control points into chained quadratic curves
 * through their midpoints. The Create* methods reset the path and rebuild it from text: polygon
 * and polyline take space-separated "x,y" pairs, while circle and rect take comma-separated
 * values. All numbers are parsed with the invariant culture.
 */
using System;
using System.Globalization;
using SkiaSharp;

namespace Syravo.Backdrop
{
    // ReSharper disable once InconsistentNaming
    public static class PathExtensions
    {
        /// <summary>
        /// Continues from the path's current point, so callers MoveTo first, as Sewer and DrawSoil
        /// do. For points A, B, C the path gets quad(A → mid AB), then quad(B → mid BC), then a
        /// line to C.
        /// </summary>
        public static void MultiCurveTo(this SKPath self, SKPoint[] controlPoints, bool close = true)
        {
            // A non-null array needs at least one point, because the final LineTo reads the last
            // element.
            if (controlPoints == null) return;
            int length = controlPoints.Length;

            for (int i = 0; i < controlPoints.Length - 1; i++)
            {
                SKPoint midPoint = new SKPoint((controlPoints[i].X + controlPoints[i + 1].X) / 2, (controlPoints[i].Y + controlPoints[i + 1].Y) / 2);
                self.QuadTo(controlPoints[i], midPoint);
            }
            self.LineTo(controlPoints[length - 1]);
            

            //If it's a closed shape then link the final node to the first
            if (close)
            {
                self.Close();
            }
        }
        
        /// <summary>
        /// "0,0 10,0 10,10" gives MoveTo(0,0), LineTo(10,0), LineTo(10,10) and then a closing edge
        /// back to (0,0).
        /// </summary>
        public static void CreatePolygon(this SKPath self, string data)
        {
            self.Reset();
            var points = data.Split(' ');

            for (int i = 0; i < points.Length; i++)
            {
                var coordinates = points[i].Split(',');
                var point = new SKPoint((float)Convert.ToDouble(coordinates[0], CultureInfo.InvariantCulture), (float)Convert.ToDouble(coordinates[1], CultureInfo.InvariantCulture));

                if (i == 0)
                    self.MoveTo(point);
                else
                    self.LineTo(point);
            }

            self.Close();
        }

        /// <summary>
        /// Expects "x,y,radius", for example "50,50,20" for a circle of radius 20 centred at
        /// (50,50).
        /// </summary>
        public static void CreateCircle(this SKPath self, string data)
        {
            self.Reset();
            var values = data.Split(',');
            var point = new SKPoint(float.Parse(values[0], CultureInfo.InvariantCulture), float.Parse(values[1], CultureInfo.InvariantCulture));
            var radius = float.Parse(values[2], CultureInfo.InvariantCulture);
            self.AddCircle(point.X,point.Y,radius);
            self.Close();
        }

        /// <summary>
        /// Expects "x,y,width,height" separated by commas, unlike the space-separated format used
        /// by the canvas DrawRect helper; "10,20,30,40" gives right 40 and bottom 60.
        /// </summary>
        public static void CreateRect(this SKPath self, string data)
        {
            self.Reset();
            var values = data.Split(',');

            var x = float.Parse(values[0], CultureInfo.InvariantCulture);
            var y = float.Parse(values[1], CultureInfo.InvariantCulture);
            var width = float.Parse(values[2], CultureInfo.InvariantCulture);
            var height = float.Parse(values[3], CultureInfo.InvariantCulture);

            float right = x + width;
            float bottom = y + height;


            var rect = new SKRect(x, y, right, bottom);

            self.AddRect(rect);
            self.Close();
        }

        /// <summary>
        /// Same parsing as CreatePolygon, but with no Close, so the last point is not joined back
        /// to the first.
        /// </summary>
        public static void CreatePolyline(this SKPath self, string data)
        {
            self.Reset();
            var points = data.Split(' ');

            for (int i = 0; i < points.Length; i++)
            {
                var coordinates = points[i].Split(',');
                var point = new SKPoint((float)Convert.ToDouble(coordinates[0], CultureInfo.InvariantCulture), (float)Convert.ToDouble(coordinates[1], CultureInfo.InvariantCulture));

                if (i == 0)
                    self.MoveTo(point);
                else
                    self.LineTo(point);
            }
        }
    }
}
