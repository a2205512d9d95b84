/*
 * Point geometry helpers: interpolation by distance along a segment, a midpoint, and a polar
 * offset from a point. The math is done in double and converted to float.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop
{
    public class PointExtentions
    {
        /// <summary>
        /// The ratio is the distance over the segment length: from (0,0) to (10,0) with distance 4
        /// the ratio is 0.4, giving (4,0). The ratio is not clamped, so distances longer than the
        /// segment extrapolate past end.
        /// </summary>
        public static SKPoint FindAPointBewtwen(ref SKPoint start, ref SKPoint end, float distance)
	    {
		    var totalDistance = Math.Sqrt(Math.Pow((end.X - start.X),2) + Math.Pow((end.Y - start.Y),2));
		    var ratio = distance / totalDistance;

		    var x = (1 - ratio) * start.X + ratio * end.X;
		    var y = (1 - ratio) * start.Y + ratio * end.Y;

		    return new SKPoint((float) x,(float) y);
        }

        public static SKPoint FindMidPoint(SKPoint p1, SKPoint p2)
	    {
		    return new SKPoint( (p1.X + p2.X) / 2f, (p1.Y + p2.Y) / 2f);
		}

        /// <summary>
        /// The angle is in radians and measured from the +x axis; on a y-down canvas, positive
        /// angles turn clockwise.
        /// </summary>
        public static SKPoint FindInPolarCordinate(SKPoint point, float distance, float angle)
        {
	        //Find W's X and Y in Polar Cordinate
	        //X = P.X + Cos(angle) * distance
	        //Y = P.Y + Sin(angle) * distance
	        double x = point.X + Math.Cos(angle) * distance;
	        float y = point.Y + (float) Math.Sin(angle) * distance;

	        return new SKPoint((float) x, y);
        }

    }
}
