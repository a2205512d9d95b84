/*
 * Builds a stroke paint whose 2D path effect repeats one of five small tile paths on a 74×74
 * scaled lattice. The paint gets a random colour from ColorCreator and a random alpha.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    public class EffectFactory
    {
        public static SKPaint MakeEffect()
        {

            // Yields 0 to 4, so each case below is reachable and the switch never falls through
            // with an empty path.
            int choose = RandomValues.RandInt(0, 5);
            var path = new SKPath();
            switch (choose)
            {
                case 0:
                    path.AddCircle(0, 0, 10);
                    break;
                case 1:
                    // With no MoveTo before it, this curve starts at the origin.
                    path.QuadTo(new SKPoint(10, 10), new SKPoint(0, 20));
                    break;
                case 2:
                    // ParseSvgPathData returns a new path that replaces the empty one created
                    // above.
                    path = SKPath.ParseSvgPathData("M8.6,18.3L-8.5-0.8c-1-1-0.3-2.3,0.6-2.6L17-8.6c1.3-0.3,2.3,0.6,1.9,1.9l-7.8,24.2C10.8,18.6,9.2,18.9,8.6,18.3z");
                    break;
                case 3:
                    path = SKPath.ParseSvgPathData("M-3,16.8L-9.2,5.9c-0.3-0.6-0.3-1.2,0-1.8L-3-6.8c0.3-0.6,0.9-0.9,1.5-0.9h13c0.6,0,1.2,0.3,1.5,0.9l6.5,11.2c0.3,0.6,0.3,1.2,0,1.8l-6.5,10.6c-0.3,0.6-0.9,0.9-1.5,0.9h-13C-2.2,17.7-2.8,17.4-3,16.8z");
                    break;
                case 4:
                    path = SKPath.ParseSvgPathData("M5.5-8.4l3,9.2c0,0.3,0.3,0.3,0.6,0.3h9.8c0.6,0,0.9,0.6,0.3,0.9l-8,5.9c0,0.3-0.3,0.6-0.3,0.9l3,9.2c0.3,0.6-0.3,0.9-0.9,0.6L5.2,13c-0.3,0-0.6,0-0.6,0l-8,5.7c-0.3,0.3-1.2,0-0.9-0.6l3-9.2c0-0.3,0-0.6-0.3-0.6l-7.7-5.9C-9.6,2-9.3,1.4-9,1.4h9.8c0.3,0,0.6-0.3,0.6-0.3l3-9.2C4.6-9,5.2-9,5.5-8.4z");
                    break;
            }

            //1 matrix
            var effectMatrix = SKMatrix.MakeScale(74, 74);

            //2 path effect
            var pathEffect = SKPathEffect.Create2DPath(effectMatrix, path);

            // Alpha falls between 100 and 199. The caller receives both the paint and the path
            // effect attached to it.
            return new SKPaint
            {
                IsAntialias = true,
                Color = ColorCreator.CreateColor().WithAlpha(RandomValues.RndByte(100, 200)),
                IsStroke = true,
                PathEffect = pathEffect,
                StrokeWidth = 3
            };
        }
    }
}
