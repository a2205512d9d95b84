/*
 * Static factories for SkiaSharp paints, most with random channels from RandomValues.RndByte.
 * Every method and property getter builds a new SKPaint on each call or read, so two reads of
 * SolidBrushFill give two objects with different random colors, and each caller owns and disposes
 * what it receives. The gradient methods set both a random solid color and a random multi-stop
 * linear gradient shader, and the shader supplies the visible color. Both gradients use Clamp, so
 * points past the end points take the first or last stop color.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    public class Paints
    {
        /// <summary>
        /// Twenty random stops with null positions, spread evenly along the diagonal from the
        /// top-left corner to (width, height).
        /// </summary>
        public static SKPaint LenearGradientBrushStroke(int width, int height)
        {
            SKPaint paint = new SKPaint();
            // Opaque random color; the three-channel SKColor constructor sets alpha to 255.
            paint.Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte());
            // A stroke paint whose StrokeWidth is left at its default, so only outlines are drawn.
            paint.IsStroke = true;
            paint.Shader = SKShader.CreateLinearGradient(new SKPoint(0, 0), new SKPoint(width, height), new SKColor[] {
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte())}, null, SKShaderTileMode.Clamp);
            return paint;
        }

        /// <summary>
        /// Same idea with eighteen stops, but the gradient runs the other diagonal, from (width, 0)
        /// to (0, height).
        /// </summary>
        public static SKPaint LenearGradientBrushStroke2(int width, int height)
        {
            SKPaint paint = new SKPaint();
            paint.Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte());
            paint.IsStroke = true;

            paint.Shader = SKShader.CreateLinearGradient(new SKPoint(width, 0), new SKPoint(0, height), new SKColor[] {
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte())}, null, SKShaderTileMode.Clamp);
            return paint;
        }
        /// <summary>
        /// Property, not a cached field: every read creates and returns a new paint with a new
        /// random color.
        /// </summary>
        public static SKPaint SolidBrushFill
        {
            get
            {
                return new SKPaint()
                {
                    Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                    IsStroke = false,
                    IsAntialias = true
                };
            }
        }

        /// <summary>
        /// New opaque black fill paint on each read.
        /// </summary>
        public static SKPaint BlackPaint
        {
            get
            {
                return new SKPaint()
                {
                    Color = SKColors.Black,
                    IsStroke = false,
                    IsAntialias = true
                };
            }
        }

        /// <summary>
        /// New opaque white fill paint on each read.
        /// </summary>
        public static SKPaint WhitePaint
        {
            get
            {
                return new SKPaint()
                {
                    Color = SKColors.White,
                    IsStroke = false,
                    IsAntialias = true
                };
            }
        }

        /// <summary>
        /// Same settings as BlackPaint: opaque black antialiased fill with no mask filter attached.
        /// </summary>
        public static SKPaint BlurPaint
        {
            get
            {
                return new SKPaint()
                {
                    Color = SKColors.Black,
                    IsAntialias = true,
                    IsStroke = false
                };
            }
        }

        /// <summary>
        /// Random-colored outline paint, new on each read, with the default stroke width.
        /// </summary>
        public static SKPaint SolidBrushStroke
        {
            get
            {
                return new SKPaint()
                {
                    Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                    IsStroke = true,
                    IsAntialias = true
                };
            }
        }


    }
}
