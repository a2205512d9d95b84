/*
 * Named anchor points on a canvas of width × height: corners, edge midpoints, the centre, and
 * points a quarter of the height from the top or bottom. They use integer division. A last helper
 * shifts a point by scale along one axis chosen by two enum values.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{

    public static class Points
    {
        public static SKPoint BottomCenterPoint(int width, int height)
        {
           // Integer division truncates, so a width of 1081 gives x = 540.
           return new SKPoint(width/2, height);
        }
        public static SKPoint BottomLeftPoint(int width, int height)
        {
			return new SKPoint(0, height);
        }
        /// <summary>
        /// The y value sits a quarter of the height above the bottom: a height of 1920 gives 1920 −
        /// 480 = 1440.
        /// </summary>
        public static SKPoint BottomQuadricLeftPoint(int width, int height)
        {
            return new SKPoint(0,height-(height/4));
        }
        public static SKPoint BottomQuadricRightPoint(int width, int height)
        {
            return new SKPoint(width, height - (height/4));
        }
        public static SKPoint BottomRightPoint(int width, int height)
        {
           return new SKPoint(width, height);
        }

        public static SKPoint CenterLeftPoint(int width, int height)
        {
			return new SKPoint(0, height / 2);
        }
        public static SKPoint CenterPoint(int width, int height)
        {
            return new SKPoint(width/2, height/2);
        }
        public static SKPoint CenterRightPoint(int width, int height)
        {
			return new SKPoint(width, height / 2);
        }

        public static SKPoint TopCenterPoint(int width, int height)
        {
	        return new SKPoint(width/2, 0);
        }
        /// <summary>
        /// A property rather than a method, because the origin does not depend on canvas size.
        /// </summary>
        public static SKPoint TopLeftPoint =>
	        new SKPoint(0, 0);
        public static SKPoint TopQuadricLeftPoint(int width, int height)
        {
            return new SKPoint(0,height/4);
        }
        public static SKPoint TopQuadricRightPoint(int width, int height)
        {
            return new SKPoint(width, height/4);
        }
        public static SKPoint TopRightPoint(int width, int height)
        {
			return new SKPoint(width, 0);
        }

        public static SKPoint TopQuadricCenterPoint(int width, int height)
        {
            return new SKPoint(width/ 2, height / 4);
        }
        public static SKPoint BottomQuadricCenterPoint(int width, int height)
        {
            return new SKPoint(width/2, height - (height / 4));
        }


        /// <summary>
        /// Compares each enum against its default (zero) value. With origin (100,100) and scale 10:
        /// default moveTowards with default direction gives (110,100), with another direction
        /// (90,100); a non-default moveTowards with non-default direction gives (100,90), and with
        /// default direction (100,110).
        /// </summary>
        public static SKPoint CreateNewPointScreen(SKPoint pointOrigin, float scale,MovePointTowards moveTowards ,PointMoveDircetion direction)
        {
            if (moveTowards == default(MovePointTowards))
            {
                if (direction == default(PointMoveDircetion))
                {
                    return new SKPoint(pointOrigin.X + scale, pointOrigin.Y);
                }
                return new SKPoint(pointOrigin.X - scale, pointOrigin.Y);
            }

            if (direction != default(PointMoveDircetion))
            {
                return new SKPoint(pointOrigin.X, pointOrigin.Y - scale);
            }
            return new SKPoint(pointOrigin.X, pointOrigin.Y + scale);
        }
    }
}
