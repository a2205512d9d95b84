/*
 * Renders one randomly varied wallpaper onto a Skia surface and saves it: the constructor prepares
 * paints and then calls Create, so building an instance draws and saves one image. Create clears
 * and fills the canvas with the background paint and may scatter circles above a horizon line at
 * Height / Scale. It then draws one of ten figures chosen by Type, each placed at the horizontal
 * centre and resting on that horizon. Sizes are built as unit * ScaleUp(n), and Switcher and
 * RandomValues decide the optional parts and colours, so the same Type gives different details on
 * each run. For types 1 to 7 the figure is followed by DrawBottom, which repaints everything from
 * the horizon down; types 8 to 10 skip it. Later draws cover earlier ones, so the order of calls
 * inside each case sets what shows.
 */
using System;
using SkiaSharp;

namespace Syravo.Backdrop
{
    /// <summary>
    /// Wallpaper generator whose whole output comes from Create; the choice of figure is read from
    /// the inherited Type.
    /// </summary>
    public class ExoticTechy : WallpaperCreator, IWallpaperCreator
    {
        /// <summary>
        /// Construction does all the work. Paints are prepared, the image is drawn, and
        /// SaveWallpaper is called before the constructor returns.
        /// </summary>
        public ExoticTechy(WallpaperOptions options):base(options)
        {
            // Runs before Create, which draws with PaintOne, PaintThree and PaintFour.
            ContructPaints();
            // Calling Create again on the same instance draws a new random image and saves it
            // again under SaveName.
            Create();
        }

        /// <summary>
        /// Each run rolls Switcher and RandomValues afresh, so two calls give different pictures
        /// even with the same Type.
        /// </summary>
        public void Create()
        {
            // The snapshot is taken and saved inside this block, before the surface is disposed at
            // its end.
            using (var skSurface = SKSurface.Create(SurfaceInfo))
            {
                SKCanvas myCanvas = skSurface.Canvas;
                // Clear() with no colour resets the canvas to transparent, and DrawPaint then
                // fills the whole canvas with the background paint.
                myCanvas.Clear();
                // The same backPaint is passed later to DrawBottom, so in types 1 to 7 the area
                // below the horizon is repainted with the background it started with.
                SKPaint backPaint = CreateBackgroundPaint();
                myCanvas.DrawPaint(backPaint);
                //circlw on surface
                var startPoint = Height / Scale;
                // startPoint (Height / Scale) is the horizon that every figure stands on. The
                // scattered circles are only drawn when this first Switcher roll is true, and they
                // are drawn before the figure, so the figure covers any circle it overlaps.
                if(Switcher())
                {
                    // The number of circles comes from RandomValues.RandInt with the bounds 4 and
                    // 9.
                    int circleCount = RandomValues.RandInt(4, 9);
                    for (int i = 0; i < circleCount; i++)
                    {
                        SKPaint paint;
                        // The first Switcher roll, if true, keeps Paints.SolidBrushFill as it is.
                        // Otherwise a second roll picks RePaintWithAlpha of SolidBrushFill with
                        // bounds 100 and 140, or RePaintWithAlpha of PaintOne with bounds 140 and
                        // 190.
                        paint = Switcher() ? Paints.SolidBrushFill : (Switcher()) ? RePaintWithAlpha(Paints.SolidBrushFill, 100, 140) : RePaintWithAlpha(PaintOne, 140, 190);
                        // X lies in the middle half of the width, from Width / 4 to Width - Width
                        // / 4; for example 270 to 810 when Width is 1080. Y lies between Height /
                        // 3 and the horizon, so the circles stay above the ground.
                        var position = RandomValues.RanPosition(Width / 4, Width - Width / 4, Height / 3, (int)startPoint);
                        // The radius is ScaleUp(4) or ScaleUp(8). Unlike the figure sizes, it is
                        // not multiplied by unit.
                        float r = (Switcher()) ? ScaleUp(4) : ScaleUp(8);
                        myCanvas.DrawCircle(position.X, position.Y, r, paint);
                    }
                }
                // A Type outside 1 to 10 matches no case. That leaves only the background and any
                // circles, and DrawBottom is not called.
                switch (Type)
                {
                    // Figure made of a vertical stick with a round head on top, one or two thin
                    // side lines ending in small dots, and a base block at the foot of the stick.
                    case 1:
                        {
                            // sizeOfCircle is the head radius. The other lengths in this case are
                            // derived from it or from the same unit * ScaleUp(n) scale.
                            float sizeOfCircle = unit * ScaleUp(16);
                            // The black inner dot is 1/2.5 of the head radius; for example, a head
                            // radius of 40 gives an inner radius of 16.
                            float innerSizeCircle = sizeOfCircle / 2.5f;
                            // Sets how far the side lines reach from the head centre. The right
                            // line ends one margin right and two margins up, and the optional left
                            // line ends one margin left and one margin up.
                            float marginbetweenStickAndLine = unit * ScaleUp(20);

                            // The head centre sits 3.8 head radii above the horizon. For example,
                            // a radius of 40 puts point1 152 pixels above startPoint, and the
                            // stick runs from there down to startPoint.
                            SKPoint point1 = new SKPoint(Width / 2, startPoint - sizeOfCircle * 3.8f);
                            SKPath path = new SKPath();
                            path.MoveTo(point1);
                            path.LineTo(new SKPoint(Width / 2, startPoint));
                            path.Close();
                            // Two stroke paints are built here: the stick is twice as thick as the
                            // side lines (ScaleUp(4) against ScaleUp(2)).
                            SKPaint stickPaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = unit * ScaleUp(4)
                            };
                            SKPaint linePaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = unit * ScaleUp(2)
                            };
                            // The side line starts at the head centre. Because it is drawn before
                            // the head, the head covers its inner end and only the part outside
                            // the circle shows.
                            SKPoint secondLinePoint = new SKPoint(point1.X + marginbetweenStickAndLine, point1.Y - 2 * marginbetweenStickAndLine);
                            SKPath secondLinePath = new SKPath();
                            secondLinePath.MoveTo(point1);
                            secondLinePath.LineTo(secondLinePoint);
                            secondLinePath.Close();

                            // Side lines and their end dots come first, then the stick, then the
                            // head. This order keeps the joints at point1 hidden under the head.
                            myCanvas.DrawPath(secondLinePath, linePaint);
                            myCanvas.DrawCircle(secondLinePoint.X, secondLinePoint.Y, unit * ScaleUp(3), Paints.BlackPaint);

                            // The left side line is optional and is drawn only when this roll is
                            // true.
                            if (Switcher())
                            {

                                SKPoint thirdLinePoint = new SKPoint(point1.X - marginbetweenStickAndLine, point1.Y - marginbetweenStickAndLine);
                                SKPath thirdLinePath = new SKPath();
                                thirdLinePath.MoveTo(point1);
                                thirdLinePath.LineTo(thirdLinePoint);
                                thirdLinePath.Close();

                                myCanvas.DrawPath(thirdLinePath, linePaint);
                                myCanvas.DrawCircle(thirdLinePoint.X, thirdLinePoint.Y, unit * ScaleUp(3), Paints.BlackPaint);
                            }

                            // The stick's top end is covered by the white head drawn next. Its
                            // bottom end is covered by the base block.
                            myCanvas.DrawPath(path, stickPaint);
                            // The white disc is drawn first and the black dot second, so the dot
                            // stays visible on top of it.
                            myCanvas.DrawCircle(point1.X, point1.Y, sizeOfCircle, Paints.WhitePaint);
                            myCanvas.DrawCircle(point1.X, point1.Y, innerSizeCircle, Paints.BlackPaint);

                            // A radius of 0 gives a base with square corners. Half the head radius
                            // gives rounded corners.
                            float curveRadius = (Switcher()) ? sizeOfCircle / 2 : 0;
                            // The base is two head radii wide. It runs from two radii above the
                            // horizon to one radius below it, and DrawBottom then paints over the
                            // part below the horizon.
                            myCanvas.DrawRoundRect(new SKRect(point1.X - sizeOfCircle, startPoint - 2 * sizeOfCircle,
                            point1.X + sizeOfCircle, startPoint + sizeOfCircle), curveRadius, curveRadius, PaintThree);

                            // DrawBottom is called after the figure so that it paints over
                            // whatever the figure drew below startPoint.
                            DrawBottom(myCanvas, backPaint, startPoint);
                            // This call is made exactly in the cases that never draw with
                            // PaintFour (1, 3, 5, 6 and 7).
                            PaintNotUsed(PaintTypes.PaintFour);
                            break;
                        }
                    // Same stick-and-side-lines layout as type 1, with thicker strokes and a
                    // layered head that uses PaintFour.
                    case 2:
                        {
                            // No inner radius here; this head uses fixed radii of unit *
                            // ScaleUp(9) and unit * ScaleUp(4) instead.
                            float sizeOfCircle = unit * ScaleUp(16);
                            float marginbetweenStickAndLine = unit * ScaleUp(20);

                            SKPoint point1 = new SKPoint(Width / 2, startPoint - sizeOfCircle * 3.8f);
                            SKPath path = new SKPath();
                            path.MoveTo(point1);
                            path.LineTo(new SKPoint(Width / 2, startPoint));
                            path.Close();
                            // The stick and side lines are one ScaleUp step thicker than in type 1
                            // (5 and 3 against 4 and 2).
                            SKPaint stickPaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = ScaleUp(5) * unit
                            };
                            SKPaint linePaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = ScaleUp(3) * unit
                            };
                            SKPoint secondLinePoint = new SKPoint(point1.X + marginbetweenStickAndLine, point1.Y - 2 * marginbetweenStickAndLine);
                            SKPath secondLinePath = new SKPath();
                            secondLinePath.MoveTo(point1);
                            secondLinePath.LineTo(secondLinePoint);
                            secondLinePath.Close();

                            myCanvas.DrawPath(secondLinePath, linePaint);
                            // The end dots are larger than in type 1: unit * ScaleUp(4) instead of
                            // 3.
                            myCanvas.DrawCircle(secondLinePoint.X, secondLinePoint.Y, unit * ScaleUp(4), Paints.BlackPaint);
                            if (Switcher())
                            {
                                SKPoint thirdLinePoint = new SKPoint(point1.X - marginbetweenStickAndLine, point1.Y - marginbetweenStickAndLine);
                                SKPath thirdLinePath = new SKPath();
                                thirdLinePath.MoveTo(point1);
                                thirdLinePath.LineTo(thirdLinePoint);
                                thirdLinePath.Close();

                                myCanvas.DrawPath(thirdLinePath, linePaint);
                                myCanvas.DrawCircle(thirdLinePoint.X, thirdLinePoint.Y, unit * ScaleUp(4), Paints.BlackPaint);
                            }

                            myCanvas.DrawPath(path, stickPaint);
                            // A black circle shifted up by unit * ScaleUp(4) is drawn behind the
                            // PaintFour disc, so a black crescent shows along the top edge of the
                            // head.
                            myCanvas.DrawCircle(point1.X, point1.Y - unit * ScaleUp(4), sizeOfCircle, Paints.BlackPaint);
                            myCanvas.DrawCircle(point1.X, point1.Y, sizeOfCircle, PaintFour);
                            // White ring and black centre are drawn over the PaintFour disc,
                            // making three concentric layers.
                            myCanvas.DrawCircle(point1.X, point1.Y, unit * ScaleUp(9), Paints.WhitePaint);
                            myCanvas.DrawCircle(point1.X, point1.Y, unit * ScaleUp(4), Paints.BlackPaint);

                            float curveRadius = (Switcher()) ? sizeOfCircle / 2 : 0; ;
                            myCanvas.DrawRoundRect(new SKRect(point1.X - sizeOfCircle, startPoint - 2 * sizeOfCircle, point1.X + sizeOfCircle, startPoint + sizeOfCircle), curveRadius, curveRadius, PaintThree);

                            DrawBottom(myCanvas, backPaint, startPoint);
                            break;
                        }
                    // Type 1 at a larger size: the head radius rises from ScaleUp(16) to
                    // ScaleUp(20), and the side-line reach from ScaleUp(20) to ScaleUp(30).
                    case 3:
                        {
                            // Because the stick length and base size are multiples of this radius,
                            // the whole figure grows with it.
                            float sizeOfCircle = unit * ScaleUp(20);
                            float innerSizeCircle = sizeOfCircle / 2.5f;
                            float marginbetweenStickAndLine = unit * ScaleUp(30);

                            SKPoint point1 = new SKPoint(Width / 2, startPoint - sizeOfCircle * 3.8f);
                            SKPath path = new SKPath();
                            path.MoveTo(point1);
                            path.LineTo(new SKPoint(Width / 2, startPoint));
                            path.Close();
                            SKPaint stickPaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = unit * ScaleUp(4)
                            };
                            SKPaint linePaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = unit * ScaleUp(2)
                            };
                            SKPoint secondLinePoint = new SKPoint(point1.X + marginbetweenStickAndLine, point1.Y - 2 * marginbetweenStickAndLine);
                            SKPath secondLinePath = new SKPath();
                            secondLinePath.MoveTo(point1);
                            secondLinePath.LineTo(secondLinePoint);
                            secondLinePath.Close();

                            myCanvas.DrawPath(secondLinePath, linePaint);
                            myCanvas.DrawCircle(secondLinePoint.X, secondLinePoint.Y, unit * ScaleUp(3), Paints.BlackPaint);
                            if (Switcher())
                            {
                                SKPoint thirdLinePoint = new SKPoint(point1.X - marginbetweenStickAndLine, point1.Y - marginbetweenStickAndLine);
                                SKPath thirdLinePath = new SKPath();
                                thirdLinePath.MoveTo(point1);
                                thirdLinePath.LineTo(thirdLinePoint);
                                thirdLinePath.Close();

                                myCanvas.DrawPath(thirdLinePath, linePaint);
                                myCanvas.DrawCircle(thirdLinePoint.X, thirdLinePoint.Y, unit * ScaleUp(3), Paints.BlackPaint);
                            }

                            myCanvas.DrawPath(path, stickPaint);
                            myCanvas.DrawCircle(point1.X, point1.Y, sizeOfCircle, Paints.WhitePaint);
                            myCanvas.DrawCircle(point1.X, point1.Y, innerSizeCircle, Paints.BlackPaint);

                            float curveRadius = (Switcher()) ? sizeOfCircle / 2 : 0; ;
                            myCanvas.DrawRoundRect(new SKRect(point1.X - sizeOfCircle, startPoint - 2 * sizeOfCircle,
                            point1.X + sizeOfCircle, startPoint + sizeOfCircle), curveRadius, curveRadius, PaintThree);

                            DrawBottom(myCanvas, backPaint, startPoint);
                            PaintNotUsed(PaintTypes.PaintFour);
                            break;
                        }
                    // Variant with a rounded square head in PaintFour, an optional black bar
                    // behind it, a black rounded visor and a short line below.
                    case 4:
                        {
                            float sizeOfCircle = unit * ScaleUp(16);
                            // A ratio of 2.8 instead of 2.5. For example, a head size of 32 gives
                            // about 11.4, and this value is used for the corner radii and the
                            // visor size.
                            float innerSizeCircle = sizeOfCircle / 2.8f;
                            float marginbetweenStickAndLine = unit * ScaleUp(20);

                            SKPoint point1 = new SKPoint(Width / 2, startPoint - sizeOfCircle * 3.8f);
                            SKPath path = new SKPath();
                            path.MoveTo(point1);
                            path.LineTo(new SKPoint(Width / 2, startPoint));
                            path.Close();
                            SKPaint stickPaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = unit * ScaleUp(4)
                            };
                            SKPaint linePaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = unit * ScaleUp(2)
                            };
                            SKPoint secondLinePoint = new SKPoint(point1.X + marginbetweenStickAndLine, point1.Y - 2 * marginbetweenStickAndLine);
                            SKPath secondLinePath = new SKPath();
                            secondLinePath.MoveTo(point1);
                            secondLinePath.LineTo(secondLinePoint);
                            secondLinePath.Close();

                            myCanvas.DrawPath(secondLinePath, linePaint);
                            myCanvas.DrawCircle(secondLinePoint.X, secondLinePoint.Y, unit * ScaleUp(4), Paints.BlackPaint);

                            if (Switcher())
                            {
                                SKPoint thirdLinePoint = new SKPoint(point1.X - marginbetweenStickAndLine, point1.Y - marginbetweenStickAndLine);
                                SKPath thirdLinePath = new SKPath();
                                thirdLinePath.MoveTo(point1);
                                thirdLinePath.LineTo(thirdLinePoint);
                                thirdLinePath.Close();

                                myCanvas.DrawPath(thirdLinePath, linePaint);
                                myCanvas.DrawCircle(thirdLinePoint.X, thirdLinePoint.Y, unit * ScaleUp(3), Paints.BlackPaint);
                            }

                            myCanvas.DrawPath(path, stickPaint);
                            // The optional bar is drawn before the head. It is unit * ScaleUp(4)
                            // wider on each side and one head size tall, so only its ends stick
                            // out to the sides.
                            if (Switcher())
                            {
                                myCanvas.DrawRoundRect(new SKRect(point1.X - (sizeOfCircle + unit * ScaleUp(4)), point1.Y - sizeOfCircle / 2,
                                point1.X + (sizeOfCircle + unit * ScaleUp(4)), point1.Y + sizeOfCircle / 2),
                                innerSizeCircle / 1.5f, innerSizeCircle / 1.5f, Paints.BlackPaint);
                            }

                            // The head is a 2 × sizeOfCircle square centred on point1, with corner
                            // radius innerSizeCircle.
                            myCanvas.DrawRoundRect(new SKRect(point1.X - sizeOfCircle, point1.Y - sizeOfCircle, point1.X + sizeOfCircle, point1.Y + sizeOfCircle), innerSizeCircle, innerSizeCircle, PaintFour);
                            // The visor is 4 × innerSizeCircle wide and 2 × innerSizeCircle tall,
                            // and it ends at point1.Y, so it fills the upper part of the head
                            // only.
                            myCanvas.DrawRoundRect(new SKRect(point1.X - 2 * innerSizeCircle, point1.Y - 2 * innerSizeCircle,
                            point1.X + 2 * innerSizeCircle, point1.Y), innerSizeCircle, innerSizeCircle, Paints.BlackPaint);
                            // The horizontal line sits halfway between the head centre and its
                            // lower edge, and is 2 × unit * ScaleUp(5) long.
                            myCanvas.DrawLine(point1.X - unit * ScaleUp(5), point1.Y + sizeOfCircle / 2, point1.X + unit * ScaleUp(5), point1.Y + sizeOfCircle / 2, linePaint);
                            float curveRadius = (Switcher()) ? sizeOfCircle / 2 : 0;
                            myCanvas.DrawRoundRect(new SKRect(point1.X - sizeOfCircle, startPoint - 2 * sizeOfCircle,
                            point1.X + sizeOfCircle, startPoint + sizeOfCircle), curveRadius, curveRadius, PaintThree);

                            DrawBottom(myCanvas, backPaint, startPoint);
                            break;
                        }
                    // Variant with a wide rounded head in PaintThree, two black eyes with optional
                    // highlights, and a base shaped as an arch.
                    case 5:
                        {
                            float sizeOfCircle = unit * ScaleUp(16);
                            // innerSizeCircle sets both the eye radius and the eye spacing: the
                            // eyes are centred 2 × innerSizeCircle to each side of point1.
                            float innerSizeCircle = sizeOfCircle / 2.8f;
                            float marginbetweenStickAndLine = unit * ScaleUp(20);

                            SKPoint point1 = new SKPoint(Width / 2, startPoint - sizeOfCircle * 3.8f);
                            SKPath path = new SKPath();
                            path.MoveTo(point1);
                            path.LineTo(new SKPoint(Width / 2, startPoint));
                            path.Close();
                            SKPaint stickPaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = unit * ScaleUp(6)
                            };
                            SKPaint linePaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsStroke = true,
                                IsAntialias = true,
                                StrokeWidth = unit * ScaleUp(2)
                            };
                            SKPoint secondLinePoint = new SKPoint(point1.X + marginbetweenStickAndLine, point1.Y - 2 * marginbetweenStickAndLine);
                            SKPath secondLinePath = new SKPath();
                            secondLinePath.MoveTo(point1);
                            secondLinePath.LineTo(secondLinePoint);
                            secondLinePath.Close();

                            myCanvas.DrawPath(secondLinePath, linePaint);
                            myCanvas.DrawCircle(secondLinePoint.X, secondLinePoint.Y, unit * ScaleUp(4), Paints.BlackPaint);

                            if (Switcher())
                            {
                                // Unlike the other types, the left line here rises 1.5 margins
                                // instead of one.
                                SKPoint thirdLinePoint = new SKPoint(point1.X - marginbetweenStickAndLine, point1.Y - 1.5f * marginbetweenStickAndLine);
                                SKPath thirdLinePath = new SKPath();
                                thirdLinePath.MoveTo(point1);
                                thirdLinePath.LineTo(thirdLinePoint);
                                thirdLinePath.Close();

                                myCanvas.DrawPath(thirdLinePath, linePaint);
                                myCanvas.DrawCircle(thirdLinePoint.X, thirdLinePoint.Y, unit * ScaleUp(3), Paints.BlackPaint);
                            }

                            myCanvas.DrawPath(path, stickPaint);
                            if (Switcher())
                            {
                                // The optional bar behind the head is drawn first and is wider
                                // than the 3 × sizeOfCircle head, so only its ends stick out.
                                myCanvas.DrawRoundRect(new SKRect(point1.X - (1.5f * sizeOfCircle + ScaleUp(4)), point1.Y - sizeOfCircle / 2,
                                point1.X + (1.5f * sizeOfCircle + ScaleUp(4)), point1.Y + sizeOfCircle / 2),
                                innerSizeCircle / 1.5f, innerSizeCircle / 1.5f, Paints.BlackPaint);
                            }
                            // The head is 3 × sizeOfCircle wide and 2 × sizeOfCircle tall, centred
                            // on point1.
                            myCanvas.DrawRoundRect(new SKRect(point1.X - 1.5f * sizeOfCircle,
                            point1.Y - sizeOfCircle, point1.X + 1.5f * sizeOfCircle, point1.Y + sizeOfCircle), innerSizeCircle, innerSizeCircle, PaintThree);

                            // Both eyes sit innerSizeCircle above point1. Their edges touch the
                            // head's midline.
                            myCanvas.DrawCircle(point1.X - 2 * innerSizeCircle, point1.Y - innerSizeCircle, innerSizeCircle, Paints.BlackPaint);
                            myCanvas.DrawCircle(point1.X + 2 * innerSizeCircle, point1.Y - innerSizeCircle, innerSizeCircle, Paints.BlackPaint);
                            if (Switcher())
                            {
                                // The highlights are a third of the eye radius. They are offset up
                                // and toward the outer side of each eye by a quarter of the eye
                                // radius.
                                myCanvas.DrawCircle(point1.X - (2 * innerSizeCircle + innerSizeCircle / 4), point1.Y - (innerSizeCircle + innerSizeCircle / 4), innerSizeCircle / 3, RePaintWithAlpha(Paints.WhitePaint,180));
                                myCanvas.DrawCircle(point1.X + 2 * innerSizeCircle - innerSizeCircle / 4, point1.Y - (innerSizeCircle + innerSizeCircle / 4), innerSizeCircle / 3, RePaintWithAlpha(Paints.WhitePaint,180));
                            }
                            myCanvas.DrawLine(point1.X - unit * ScaleUp(5), point1.Y + sizeOfCircle / 2, point1.X + unit * ScaleUp(5), point1.Y + sizeOfCircle / 2, linePaint);
                            // paint is rolled here and always fills the square part of the base
                            // below. The circle part uses it only when the next roll is false;
                            // otherwise the circle uses PaintThree, so the two parts can differ.
                            SKPaint paint = (Switcher()) ? PaintThree : Paints.SolidBrushFill;
                            if (Switcher())
                            {
                                // The circle's centre is one radius above the horizon. Together
                                // with the square drawn next, which covers its lower half, it
                                // makes an arch whose flat bottom sits on startPoint.
                                myCanvas.DrawCircle(point1.X, startPoint - sizeOfCircle, sizeOfCircle, PaintThree);
                            }
                            else
                            {
                                myCanvas.DrawCircle(point1.X, startPoint - sizeOfCircle, sizeOfCircle, paint);
                            }
                            myCanvas.DrawRect(new SKRect(point1.X - sizeOfCircle, startPoint - sizeOfCircle, point1.X + sizeOfCircle, startPoint), paint);
                            DrawBottom(myCanvas, backPaint, startPoint);

                            PaintNotUsed(PaintTypes.PaintFour);
                            break;
                        }
                    // Flat screen on a stand: a rectangle in PaintThree with a black outline, a
                    // short stick down to the horizon, and a foot line with round ends.
                    case 6:
                        {
                            // The screen is unit * ScaleUp(44) tall, and its width is that height
                            // times Scale.
                            float height = unit * ScaleUp(44);
                            float width = height * Scale;
                            float marginStick = unit * ScaleUp(12);
                            float marginUnderStick = unit * ScaleUp(18);
                            // The bottom edge of the screen sits marginStick above the horizon,
                            // and the stick fills that gap.
                            SKPoint position = new SKPoint(Width / 2, startPoint - marginStick);
                            SKPaint stickPaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsAntialias = true,
                                IsStroke = true,
                                StrokeWidth = unit * ScaleUp(4)
                            };
                            SKPaint linePaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsAntialias = true,
                                IsStroke = true,
                                StrokeWidth = unit * ScaleUp(2)
                            };
                            // The roll picks square corners (0) or slightly rounded ones, and the
                            // same radius is used for both the fill and the outline.
                            float R = (Switcher()) ? 0 : unit * ScaleUp(2);
                            myCanvas.DrawLine(position.X, position.Y, position.X, position.Y + marginStick, stickPaint);
                            // The round cap is set only after the stick is drawn, so only the foot
                            // line gets round ends.
                            stickPaint.StrokeCap = SKStrokeCap.Round;
                            // The foot line is marginUnderStick long and centred under the stick.
                            // It is raised by unit * ScaleUp(2) so that it overlaps the stick's
                            // lower end.
                            myCanvas.DrawLine(position.X - marginUnderStick / 2, position.Y + marginStick - unit * ScaleUp(2), position.X + marginUnderStick / 2, position.Y + marginStick - unit * ScaleUp(2), stickPaint);
                            // The same rectangle is drawn twice: filled with PaintThree, then
                            // outlined with the thin black stroke.
                            myCanvas.DrawRoundRect(new SKRect(position.X - width / 2, position.Y - height, position.X + width / 2, position.Y), R, R, PaintThree);
                            myCanvas.DrawRoundRect(new SKRect(position.X - width / 2, position.Y - height, position.X + width / 2, position.Y), R, R, linePaint);

                            if (Switcher())
                            {
                                // One of two fixed strings is picked at random.
                                string text = (Switcher()) ? ";" : "100 011";
                                SKPaint textPaint = new SKPaint { Color = SKColors.White, TextSize = unit * ScaleUp(16), IsAntialias = true, TextAlign = SKTextAlign.Center };
                                // With centre alignment, X is the horizontal centre of the text. Y
                                // is its baseline, placed at the vertical middle of the screen, so
                                // the glyphs sit above the middle.
                                myCanvas.DrawText(text, position.X, position.Y - height / 2, textPaint);
                            }

                            DrawBottom(myCanvas, backPaint, startPoint);
                            PaintNotUsed(PaintTypes.PaintFour);
                            break;
                        }
                    // Type 6 screen plus a box standing to its right. The box is a tinted
                    // rectangle with a slanted face, an optional dark slot and a small
                    // circle-and-stem mark near its foot.
                    case 7:
                        {
                            float height = unit * ScaleUp(44);
                            float widthOfScreen = height * Scale;
                            float marginStick = unit * ScaleUp(12);
                            // shiftLeft is the gap between the screen and the box. It also sizes
                            // the slot inset and the mark offset.
                            float shiftLeft = unit * ScaleUp(16);
                            // The box is half as wide as the screen.
                            float width = widthOfScreen * .5f;
                            // The box is 2.2 times as tall as it is wide. For example, a box width
                            // of 50 gives a depth of 110.
                            float depth = width * 2.2f;
                            float marginUnderStick = unit * ScaleUp(18);
                            // The roll either keeps the screen centred or moves it left by half of
                            // (box width + gap), which shifts the pair toward the centre.
                            float error = (Switcher()) ? 0 : (width + shiftLeft) / 2;
                            SKPoint position = new SKPoint(Width / 2 - error, startPoint - marginStick);
                            // Both box anchors are measured from the shifted screen position, so
                            // the box moves with the screen. The first is the box's bottom-left
                            // corner on the horizon; the second is its top-left corner.
                            SKPoint secondPositionOfPolygon = new SKPoint(position.X + widthOfScreen / 2 + shiftLeft, startPoint);
                            SKPoint rectPolygon = new SKPoint(position.X + widthOfScreen / 2 + shiftLeft, startPoint - depth);

                            // R is fixed at 0, so the box corners are always square. Only the
                            // screen uses the random sizeR.
                            float R = 0;
                            SKPaint stickPaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsAntialias = true,
                                IsStroke = true,
                                StrokeWidth = unit * ScaleUp(4)
                            };
                            SKPaint linePaint = new SKPaint
                            {
                                Color = SKColors.Black,
                                IsAntialias = true,
                                IsStroke = true,
                                StrokeWidth = unit * ScaleUp(2)
                            };
                            // The screen part repeats type 6 with widthOfScreen in place of width.
                            float sizeR = (Switcher()) ? 0 : unit * ScaleUp(2);
                            myCanvas.DrawLine(position.X, position.Y, position.X, position.Y + marginStick, stickPaint);
                            stickPaint.StrokeCap = SKStrokeCap.Round;
                            myCanvas.DrawLine(position.X - marginUnderStick / 2, position.Y + marginStick - unit * ScaleUp(2), position.X + marginUnderStick / 2, position.Y + marginStick - unit * ScaleUp(2), stickPaint);
                            myCanvas.DrawRoundRect(new SKRect(position.X - widthOfScreen / 2, position.Y - height, position.X + widthOfScreen / 2, position.Y), sizeR, sizeR, PaintThree);
                            myCanvas.DrawRoundRect(new SKRect(position.X - widthOfScreen / 2, position.Y - height, position.X + widthOfScreen / 2, position.Y), sizeR, sizeR, linePaint);
                            if (Switcher())
                            {
                                string text = (Switcher()) ? ";" : "100 011";
                                SKPaint textPaint = new SKPaint { Color = SKColors.White, TextSize = unit * ScaleUp(16), IsAntialias = true, TextAlign = SKTextAlign.Center };
                                myCanvas.DrawText(text, position.X, position.Y - height / 2, textPaint);
                            }

                            // The box is drawn black first and then with a faint SolidBrushFill
                            // overlay, giving a dark tinted body.
                            myCanvas.DrawRoundRect(new SKRect(secondPositionOfPolygon.X, secondPositionOfPolygon.Y,
                            secondPositionOfPolygon.X + width, secondPositionOfPolygon.Y - depth), R, R, Paints.BlackPaint);
                            myCanvas.DrawRoundRect(new SKRect(secondPositionOfPolygon.X, secondPositionOfPolygon.Y,
                            secondPositionOfPolygon.X + width, secondPositionOfPolygon.Y - depth), R, R, RePaintWithAlpha(Paints.SolidBrushFill,30,50));

                            // The optional slot is inset by shiftLeft / 3 at each side, sits
                            // shiftLeft / 2 below the box top, and is a quarter of the box width
                            // tall.
                            if (Switcher())
                            {
                                var rect = new SKRect(rectPolygon.X + shiftLeft / 3, rectPolygon.Y + shiftLeft / 2, rectPolygon.X + width - shiftLeft / 3, rectPolygon.Y + shiftLeft / 2 + width / 4);
                                myCanvas.DrawRect(rect, Paints.BlackPaint);
                            }
                            // The face outline starts at the bottom-left corner. It rises a
                            // quarter of the depth on the left and half the depth on the right,
                            // then drops back down to the bottom-right corner.
                            SKPath path = new SKPath();
                            path.MoveTo(secondPositionOfPolygon);
                            path.LineTo(secondPositionOfPolygon.X, secondPositionOfPolygon.Y - depth / 4);
                            path.LineTo(secondPositionOfPolygon.X + width, secondPositionOfPolygon.Y - depth / 2);
                            path.LineTo(secondPositionOfPolygon.X + width, secondPositionOfPolygon.Y);
                            // The face is drawn black and then with a SolidBrushFill overlay,
                            // using the same two-layer method as the box body.
                            myCanvas.DrawPath(path, Paints.BlackPaint);
                            myCanvas.DrawPath(path, RePaintWithAlpha(Paints.SolidBrushFill,50,70));
                            float littleR = unit * ScaleUp(3);
                            // The stroke width passes through (int)unit, so any fractional part of
                            // unit is dropped.
                            SKPaint appleRPaint = RePaintWithStroke(Paints.SolidBrushFill, (int)unit);
                            // The circle's centre is on the box's centre line, shiftLeft / 4 plus
                            // one radius above the horizon. The following line rises from that
                            // centre by another radius, to the circle's top.
                            myCanvas.DrawCircle(secondPositionOfPolygon.X + width / 2, secondPositionOfPolygon.Y - shiftLeft / 4 - littleR, littleR, appleRPaint);
                            myCanvas.DrawLine(secondPositionOfPolygon.X + width / 2, secondPositionOfPolygon.Y - shiftLeft / 4 - littleR, secondPositionOfPolygon.X + width / 2, secondPositionOfPolygon.Y - shiftLeft / 4 - 2 * littleR, appleRPaint);

                            DrawBottom(myCanvas, backPaint, startPoint);
                            PaintNotUsed(PaintTypes.PaintFour);
                            break;
                        }
                    // Upright unit in PaintThree with an inset PaintFour screen showing ten random
                    // coloured bars, and a large disc with a play triangle near its foot.
                    case 8:
                        {
                            // heightMonitor is used as the body width. The body is twice as tall,
                            // so it spans from startPoint - 2 × heightMonitor to startPoint.
                            float heightMonitor = unit * ScaleUp(60);
                            float heightSystemUnit = heightMonitor * 2;
                            float radiusRect = unit * ScaleUp(6);
                            SKPoint systemPos = new SKPoint(Width / 2, startPoint);
                            // monitorPos is the body's top-left corner. The screen is measured
                            // from it.
                            SKPoint monitorPos = new SKPoint(Width / 2 - heightMonitor / 2, startPoint - heightSystemUnit);
                            float marginBetweenScreenAndCircle = unit * ScaleUp(5);
                            SKPaint rectPaint = PaintThree;
                            myCanvas.DrawRoundRect(new SKRect(systemPos.X - heightMonitor / 2, systemPos.Y - heightSystemUnit, systemPos.X + heightMonitor / 2, systemPos.Y), radiusRect, radiusRect, rectPaint);
                            // The screen is inset by marginBetweenScreenAndCircle at the top and
                            // both sides, and reaches down to half the body height.
                            SKRect screenRect = new SKRect(monitorPos.X + marginBetweenScreenAndCircle, monitorPos.Y + marginBetweenScreenAndCircle, monitorPos.X + heightMonitor - marginBetweenScreenAndCircle, monitorPos.Y + heightSystemUnit / 2);
                            SKPaint monitorPaint = PaintFour;
                            myCanvas.DrawRoundRect(screenRect, radiusRect, radiusRect, monitorPaint);

                            float countLine = 10;
                            // The bar width is the screen width minus unit * ScaleUp(13), split
                            // ten ways. For example, if the screen is 100 wide and unit *
                            // ScaleUp(13) is 26, each bar is 7.4 wide and the ten bars span 74.
                            float marginOfLine = (screenRect.Width - unit * ScaleUp(13)) / countLine;
                            // Bars start unit * ScaleUp(8) in from the screen's left edge, and
                            // each one is placed directly after the previous.
                            float xPos = screenRect.Left + unit * ScaleUp(8);
                            // The bar bases sit one bar width below the line that is a third of
                            // the screen height up from the screen bottom.
                            float yPos = screenRect.Bottom - screenRect.Height / 3 + marginOfLine;
                            // Each bar gets its own random colour from three RndByte values. Its
                            // height is unit * ScaleUp of a random RandInt(4, 22) value, drawn
                            // upward from the base.
                            for (int i = 0; i < countLine; i++)
                            {
                                SKPaint paint = new SKPaint
                                {
                                    Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                                    IsAntialias = true,
                                    IsStroke = true,
                                    StrokeWidth = marginOfLine,
                                    StrokeCap = SKStrokeCap.Round
                                };
                                // With round caps, each bar's stroke spills half a bar width past
                                // both ends, including below the base.
                                myCanvas.DrawLine(xPos, yPos, xPos, yPos - unit * ScaleUp(RandomValues.RandInt(4, 22)), paint);
                                xPos += marginOfLine;
                            }
                            // A strip of the screen colour, one bar width tall, is drawn over the
                            // bar bases. It covers the round caps that spill below, leaving the
                            // bars flat-bottomed.
                            myCanvas.DrawRect(new SKRect(screenRect.Left, yPos, screenRect.Right, yPos + marginOfLine), monitorPaint);

                            //SystemUnit
                            float r = screenRect.Width / 2;
                            // The disc's radius is half the screen width. Its bottom sits
                            // marginBetweenScreenAndCircle above the horizon. It is drawn black
                            // and then with PaintThree's alpha overlay, which darkens the
                            // PaintThree colour.
                            myCanvas.DrawCircle(systemPos.X, systemPos.Y - r - marginBetweenScreenAndCircle, r, Paints.BlackPaint);
                            // An optional inner ring at half the radius is added in faint black.
                            myCanvas.DrawCircle(systemPos.X, systemPos.Y - r - marginBetweenScreenAndCircle, r, RePaintWithAlpha(rectPaint,200,240));
                            if(Switcher())
                            {
                                myCanvas.DrawCircle(systemPos.X, systemPos.Y - r - marginBetweenScreenAndCircle, r / 2, RePaintWithAlpha(Paints.BlackPaint, 30, 50));
                            }

                            // The play triangle is centred on the disc centre, unit * ScaleUp(7)
                            // wide and unit * ScaleUp(9) tall, pointing right.
                            SKPoint playPos = new SKPoint(systemPos.X, systemPos.Y - r - marginBetweenScreenAndCircle);
                            float playTriangleHeight = unit * ScaleUp(9);
                            float playTriangleWidth = unit * ScaleUp(7);
                            SKPath playPath = new SKPath();
                            // The path has three points: top-left, bottom-left and the right tip.
                            // The two left points are half the height above and below the centre.
                            playPath.MoveTo(playPos.X - playTriangleWidth / 2, playPos.Y - playTriangleHeight / 2);
                            playPath.LineTo(playPos.X - playTriangleWidth / 2, playPos.Y + playTriangleHeight / 2);
                            playPath.LineTo(playPos.X + playTriangleWidth / 2, playPos.Y);
                            myCanvas.DrawPath(playPath, RePaintWithAlpha(Paints.WhitePaint, 100));

                            break;
                        }
                    // Type 8 with a cable added. The cable is drawn first, so the body and disc
                    // are painted over wherever it passes behind them.
                    case 9:
                        {
                            float heightMonitor = unit * ScaleUp(60);
                            float heightSystemUnit = heightMonitor * 2;
                            float radiusRect = unit * ScaleUp(6);
                            SKPoint systemPos = new SKPoint(Width / 2, startPoint);
                            SKPoint monitorPos = new SKPoint(Width / 2 - heightMonitor / 2, startPoint - heightSystemUnit);
                            float marginBetweenScreenAndCircle = unit * ScaleUp(5);
                            SKPaint rectPaint = PaintThree;

                            //cable
                            float cableWidth = unit * ScaleUp(6);
                            // cableStart is two thirds of the way across the body, a third of
                            // heightMonitor above its top. The first line runs from there straight
                            // down to the body top.
                            float cableHeight = heightMonitor / 3;
                            // The vertical stub from here to the body top is drawn with the width
                            // set just below, before the thinner width is set for the path.
                            SKPoint cableStart = new SKPoint(monitorPos.X + (heightMonitor - heightMonitor / 3), monitorPos.Y - cableHeight);
                            SKPaint cablePaint = Paints.WhitePaint;
                            cablePaint.StrokeWidth = cableWidth;
                            myCanvas.DrawLine(cableStart.X, cableStart.Y, cableStart.X, cableStart.Y + cableHeight, cablePaint);
                            float loopSize = heightMonitor / 3;
                            // The path goes up from cableStart by half a cable height to arcStart,
                            // then hooks over to the right.
                            SKPoint arcStart = new SKPoint(cableStart.X, cableStart.Y - cableHeight / 2);
                            // arcEnd is 2 × margin right of arcStart and one margin lower. With
                            // the arc rectangle's top one margin above arcStart, the arc is a half
                            // circle of radius margin centred level with arcStart.
                            SKPoint arcEnd = new SKPoint(arcStart.X + 2 * marginBetweenScreenAndCircle, arcStart.Y + marginBetweenScreenAndCircle);
                            // downPoint is straight below the hook, one margin above the horizon.
                            SKPoint downPoint = new SKPoint(arcEnd.X, startPoint - marginBetweenScreenAndCircle);
                            SKPoint rightPoint = new SKPoint(arcEnd.X + heightMonitor / 2, downPoint.Y);
                            // turnPoint is one margin right of rightPoint and two margins lower,
                            // which puts the return run one margin below startPoint.
                            SKPoint turnPoint = new SKPoint(rightPoint.X + marginBetweenScreenAndCircle, rightPoint.Y + 2 * marginBetweenScreenAndCircle);
                            // leftPoint lies half a heightMonitor to the left of the body, on the
                            // return run.
                            SKPoint leftPoint = new SKPoint(monitorPos.X - heightMonitor / 2, turnPoint.Y);
                            SKPoint loopPoint = new SKPoint(leftPoint.X + loopSize / 2, leftPoint.Y);
                            // The path stroke is either half or 1/2.5 of cableWidth, so it is
                            // thinner than the stub drawn above.
                            cablePaint.StrokeWidth = (Switcher()) ? cableWidth / 2 : cableWidth / 2.5f;
                            cablePaint.IsStroke = true;
                            SKPath cablePath = new SKPath();
                            cablePath.MoveTo(cableStart);
                            cablePath.LineTo(arcStart);
                            // The arc starts at 0 degrees, the right end of the oval at (arcEnd.X,
                            // arcStart.Y), and sweeps -180 degrees over the top to arcStart.
                            // AddArc starts a new contour, so the line before it and the arc meet
                            // at arcStart without a join.
                            cablePath.AddArc(new SKRect(arcStart.X, arcStart.Y - marginBetweenScreenAndCircle, arcEnd.X, arcEnd.Y), 0, -180);
                            // This point equals the arc's starting point (arcEnd.Y - margin is
                            // arcStart.Y), so the downward run continues from the right side of
                            // the hook.
                            cablePath.MoveTo(arcEnd.X, arcEnd.Y - marginBetweenScreenAndCircle);
                            cablePath.LineTo(downPoint);
                            // Only when this roll is true does the cable turn right along the
                            // ground. Only when the nested roll is also true does it make the
                            // U-turn and loop back to the body; otherwise the path ends at
                            // rightPoint.
                            if (Switcher())
                            {
                                cablePath.LineTo(rightPoint);
                                if (Switcher())
                                {
                                    // The oval is centred one margin below rightPoint with radius
                                    // margin. Starting at 90 degrees, its bottom, and sweeping
                                    // -180 degrees through the right side up to rightPoint, it
                                    // forms a U-turn that opens to the left.
                                    cablePath.AddArc(new SKRect(rightPoint.X - marginBetweenScreenAndCircle, rightPoint.Y, turnPoint.X, turnPoint.Y), 90, -180);
                                    // This point is the bottom of that U-turn, where the return
                                    // run toward leftPoint begins.
                                    cablePath.MoveTo(turnPoint.X - marginBetweenScreenAndCircle, turnPoint.Y);
                                    cablePath.LineTo(leftPoint);
                                    // The oval is centred loopSize / 2 above leftPoint with radius
                                    // loopSize / 2. The 180-degree sweep from its bottom runs
                                    // clockwise through the left side to its top, making a loop at
                                    // the far left.
                                    cablePath.AddArc(new SKRect(leftPoint.X - loopSize / 2, leftPoint.Y - loopSize, loopPoint.X, loopPoint.Y), 90, 180);
                                    // This point is the top of the loop. From there the cable runs
                                    // diagonally to the body's bottom centre, one margin above the
                                    // horizon.
                                    cablePath.MoveTo(loopPoint.X - loopSize / 2, loopPoint.Y - loopSize);
                                    cablePath.LineTo(systemPos.X, systemPos.Y - marginBetweenScreenAndCircle);
                                }
                            }
                            // The path is stroked twice at equal width: solid black first, then
                            // cablePaint with the alpha overlay, so the black shows through as a
                            // shade.
                            SKPaint cableShadowPaint = Paints.BlackPaint;
                            cableShadowPaint.IsStroke = true;
                            cableShadowPaint.StrokeWidth = cablePaint.StrokeWidth;
                            myCanvas.DrawPath(cablePath, cableShadowPaint);
                            myCanvas.DrawPath(cablePath, RePaintWithAlpha(cablePaint, 150, 180));

                            // From here on the drawing repeats type 8 exactly: body, screen, bars,
                            // disc and play triangle.
                            myCanvas.DrawRoundRect(new SKRect(systemPos.X - heightMonitor / 2, systemPos.Y - heightSystemUnit, systemPos.X + heightMonitor / 2, systemPos.Y), radiusRect, radiusRect, rectPaint);
                            SKRect screenRect = new SKRect(monitorPos.X + marginBetweenScreenAndCircle, monitorPos.Y + marginBetweenScreenAndCircle, monitorPos.X + heightMonitor - marginBetweenScreenAndCircle, monitorPos.Y + heightSystemUnit / 2);
                            SKPaint monitorPaint = PaintFour;
                            myCanvas.DrawRoundRect(screenRect, radiusRect, radiusRect, monitorPaint);

                            // Same ten-bar layout as in type 8. A change to one copy should be
                            // mirrored in the other.
                            float countLine = 10;
                            float marginOfLine = (screenRect.Width - unit * ScaleUp(13)) / countLine;
                            float xPos = screenRect.Left + unit * ScaleUp(8);
                            float yPos = screenRect.Bottom - screenRect.Height / 3 + marginOfLine;
                            for (int i = 0; i < countLine; i++)
                            {
                                SKPaint paint = new SKPaint
                                {
                                    Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte()),
                                    IsAntialias = true,
                                    IsStroke = true,
                                    StrokeWidth = marginOfLine,
                                    StrokeCap = SKStrokeCap.Round
                                };
                                myCanvas.DrawLine(xPos, yPos, xPos, yPos - unit * ScaleUp(RandomValues.RandInt(4, 22)), paint);
                                xPos += marginOfLine;
                            }
                            myCanvas.DrawRect(new SKRect(screenRect.Left, yPos, screenRect.Right, yPos + marginOfLine), monitorPaint);

                            //SystemUnit
                            float r = screenRect.Width / 2;
                            myCanvas.DrawCircle(systemPos.X, systemPos.Y - r - marginBetweenScreenAndCircle, r, Paints.BlackPaint);
                            myCanvas.DrawCircle(systemPos.X, systemPos.Y - r - marginBetweenScreenAndCircle, r, RePaintWithAlpha(rectPaint,200,240));
                            if(Switcher())
                            {
                                myCanvas.DrawCircle(systemPos.X, systemPos.Y - r - marginBetweenScreenAndCircle, r / 2, RePaintWithAlpha(Paints.BlackPaint, 30, 50));
                            }

                            SKPoint playPos = new SKPoint(systemPos.X, systemPos.Y - r - marginBetweenScreenAndCircle);
                            float playTriangleHeight = unit * ScaleUp(9);
                            float playTriangleWidth = unit * ScaleUp(7);
                            SKPath playPath = new SKPath();
                            playPath.MoveTo(playPos.X - playTriangleWidth / 2, playPos.Y - playTriangleHeight / 2);
                            playPath.LineTo(playPos.X - playTriangleWidth / 2, playPos.Y + playTriangleHeight / 2);
                            playPath.LineTo(playPos.X + playTriangleWidth / 2, playPos.Y);
                            myCanvas.DrawPath(playPath, RePaintWithAlpha(Paints.WhitePaint, 100));

                            break;
                        }
                    // xbox 360
                    case 10:
                        {
                            // A wider and shorter body than types 8 and 9: heightMonitor is unit *
                            // ScaleUp(90), and the body is 1.7 times that tall.
                            float heightMonitor = unit * ScaleUp(90);
                            // The lower part of the body holds the cross and the button groups.
                            // They are centred a quarter of the body height above the horizon.
                            float heightSystemUnit = heightMonitor * 1.7f;
                            float radiusRect = unit * ScaleUp(6);

                            SKPoint systemPos = new SKPoint(Width / 2, startPoint);
                            SKPoint monitorPos = new SKPoint(Width / 2 - heightMonitor / 2, startPoint - heightSystemUnit);
                            float marginBetweenScreenAndCircle = unit * ScaleUp(5);
                            SKPaint rectPaint = PaintThree;
                            myCanvas.DrawRoundRect(new SKRect(systemPos.X - heightMonitor / 2, systemPos.Y - heightSystemUnit, systemPos.X + heightMonitor / 2, systemPos.Y), radiusRect, radiusRect, rectPaint);
                            // The screen is inset in the same way as in type 8, reaching down to
                            // half the body height.
                            SKRect screenRect = new SKRect(monitorPos.X + marginBetweenScreenAndCircle, monitorPos.Y + marginBetweenScreenAndCircle, monitorPos.X + heightMonitor - marginBetweenScreenAndCircle, monitorPos.Y + heightSystemUnit / 2);
                            SKPaint monitorPaint = PaintFour;
                            myCanvas.DrawRoundRect(screenRect, radiusRect, radiusRect, monitorPaint);

                            // screen
                            float marginForLetter = unit * ScaleUp(5);
                            // The gap between blocks is a third of the block size.
                            float letterSizeOfScreen = marginForLetter / 3;
                            //cut
                            SKPaint cutBlockPaint = Paints.SolidBrushFill;
                            // The stroke is as thick as each block line is long, so every line is
                            // drawn as a block of equal width and height.
                            cutBlockPaint.IsStroke = true;
                            cutBlockPaint.StrokeWidth = marginForLetter;
                            // numberOfCut is the number of blocks in the base row. Only the values
                            // 2 and 3 add a second row below; any other count draws just the base
                            // row.
                            int numberOfCut = RandomValues.RandInt(2, 4);
                            // countOfShift picks which block gets an extra block above or below
                            // it. The branches below test the values 1, 2 and 3 only.
                            int countOfShift = RandomValues.RandInt(1, 4);
                            // The row is centred on the body: its total width is n blocks plus n -
                            // 1 gaps. For example, with 3 blocks of 10 the row spans 30 + 2 × 10/3
                            // ≈ 36.7, so it starts about 18.3 left of centre. Its height below the
                            // screen top is unit times RandInt(36, 44), without ScaleUp.
                            SKPoint cutPoint = new SKPoint(systemPos.X - (numberOfCut * marginForLetter + (numberOfCut - 1) * letterSizeOfScreen) / 2, screenRect.Top + unit * RandomValues.RandInt(36, 44));
                            // Each pass draws one base block, adds the extra block for that index
                            // if the rules below call for one, then steps right by one block plus
                            // one gap.
                            for (int i = 0; i < numberOfCut; i++)
                            {
                                myCanvas.DrawLine(cutPoint.X, cutPoint.Y, cutPoint.X + marginForLetter, cutPoint.Y, cutBlockPaint);
                                // With three blocks, a countOfShift of 1, 2 or 3 chooses the
                                // middle, left or right block. A roll then puts its extra block
                                // one block plus one gap above or below it.
                                if (numberOfCut == 3)
                                {
                                    if (countOfShift == 1)
                                    {
                                        if (i == 1)
                                        {
                                            if (Switcher())
                                            {
                                                myCanvas.DrawLine(cutPoint.X, cutPoint.Y - marginForLetter - letterSizeOfScreen,
                                                    cutPoint.X + marginForLetter, cutPoint.Y - marginForLetter - letterSizeOfScreen, cutBlockPaint);
                                            }
                                            else
                                            {
                                                myCanvas.DrawLine(cutPoint.X, cutPoint.Y + marginForLetter + letterSizeOfScreen,
                                                    cutPoint.X + marginForLetter, cutPoint.Y + marginForLetter + letterSizeOfScreen, cutBlockPaint);
                                            }
                                        }
                                    }
                                    else if (countOfShift == 2)
                                    {
                                        if (i == 0)
                                        {
                                            if (Switcher())
                                            {
                                                myCanvas.DrawLine(cutPoint.X, cutPoint.Y - marginForLetter - letterSizeOfScreen,
                                                    cutPoint.X + marginForLetter, cutPoint.Y - marginForLetter - letterSizeOfScreen, cutBlockPaint);
                                            }
                                            else
                                            {
                                                myCanvas.DrawLine(cutPoint.X, cutPoint.Y + marginForLetter + letterSizeOfScreen,
                                                    cutPoint.X + marginForLetter, cutPoint.Y + marginForLetter + letterSizeOfScreen, cutBlockPaint);
                                            }
                                        }
                                    }
                                    else if (countOfShift == 3)
                                    {
                                        if (i == 2)
                                        {
                                            if (Switcher())
                                            {
                                                myCanvas.DrawLine(cutPoint.X, cutPoint.Y - marginForLetter - letterSizeOfScreen,
                                                    cutPoint.X + marginForLetter, cutPoint.Y - marginForLetter - letterSizeOfScreen, cutBlockPaint);
                                            }
                                            else
                                            {
                                                myCanvas.DrawLine(cutPoint.X, cutPoint.Y + marginForLetter + letterSizeOfScreen,
                                                    cutPoint.X + marginForLetter, cutPoint.Y + marginForLetter + letterSizeOfScreen, cutBlockPaint);
                                            }
                                        }
                                    }
                                }
                                // With two blocks, the extra blocks always go on both: a
                                // countOfShift of 1 puts the left one above and the right one
                                // below, and any other value does the reverse.
                                if (numberOfCut == 2)
                                {
                                    if (countOfShift == 1)
                                    {
                                        if (i == 1)
                                        {
                                            myCanvas.DrawLine(cutPoint.X, cutPoint.Y + marginForLetter + letterSizeOfScreen, cutPoint.X + marginForLetter, cutPoint.Y + marginForLetter + letterSizeOfScreen, cutBlockPaint);
                                        }
                                        else
                                        {
                                            myCanvas.DrawLine(cutPoint.X, cutPoint.Y - marginForLetter - letterSizeOfScreen, cutPoint.X + marginForLetter, cutPoint.Y - marginForLetter - letterSizeOfScreen, cutBlockPaint);
                                        }
                                    }
                                    else if (i == 0)
                                    {
                                        myCanvas.DrawLine(cutPoint.X, cutPoint.Y + marginForLetter + letterSizeOfScreen, cutPoint.X + marginForLetter, cutPoint.Y + marginForLetter + letterSizeOfScreen, cutBlockPaint);
                                    }
                                    else
                                    {
                                        myCanvas.DrawLine(cutPoint.X, cutPoint.Y - marginForLetter - letterSizeOfScreen, cutPoint.X + marginForLetter, cutPoint.Y - marginForLetter - letterSizeOfScreen, cutBlockPaint);
                                    }
                                }
                                // Moves to the next block slot. Because cutPoint is a local struct
                                // copy, only this loop sees the change.
                                cutPoint.X = cutPoint.X + marginForLetter + letterSizeOfScreen;
                            }

                            //cross
                            float crossLength = heightMonitor / 4;
                            // The cross arms are a quarter of heightMonitor long and a tenth of it
                            // thick, with rounded ends of a quarter-thickness radius.
                            float crossThickness = heightMonitor / 10;
                            SKPaint crossPaint = Paints.SolidBrushFill;
                            float crossRadius = crossThickness / 4;
                            // The margin is doubled here, and every use after this line sees the
                            // doubled value: cross, right buttons and the small buttons.
                            marginBetweenScreenAndCircle *= 2;
                            // The vertical arm is shifted right by half the length minus half the
                            // thickness, which centres it on the horizontal arm that starts at
                            // monitorPos.X plus the margin.
                            float crossShift = crossLength / 2 - crossThickness / 2;
                            myCanvas.DrawRoundRect(new SKRect(monitorPos.X + marginBetweenScreenAndCircle + crossShift, systemPos.Y - heightSystemUnit / 4 - crossLength / 2,
                                monitorPos.X + marginBetweenScreenAndCircle + crossThickness + crossShift, systemPos.Y - heightSystemUnit / 4 + crossLength / 2), crossRadius, crossRadius, crossPaint);
                            myCanvas.DrawRoundRect(new SKRect(monitorPos.X + marginBetweenScreenAndCircle, systemPos.Y - heightSystemUnit / 4 - crossThickness / 2,
                                monitorPos.X + marginBetweenScreenAndCircle + crossLength, systemPos.Y - heightSystemUnit / 4 + crossThickness / 2), crossRadius, crossRadius, crossPaint);
                            //right button
                            float buttonRadius = crossThickness / 1.45f;
                            // The first round button sits three radii plus the doubled margin in
                            // from the body's right edge. The second sits 2.5 radii further right
                            // and one radius higher.
                            SKPoint firstButtonPos = new SKPoint(monitorPos.X + heightMonitor - marginBetweenScreenAndCircle - 3 * buttonRadius, systemPos.Y - heightSystemUnit / 4);
                            SKPaint buttonPaint = Paints.SolidBrushFill;
                            myCanvas.DrawCircle(firstButtonPos.X, firstButtonPos.Y, buttonRadius, buttonPaint);
                            SKPoint secondButtonPos = new SKPoint(firstButtonPos.X + 2.5f * buttonRadius, firstButtonPos.Y - buttonRadius);
                            myCanvas.DrawCircle(secondButtonPos.X, secondButtonPos.Y, buttonRadius, buttonPaint);

                            //buttons
                            float smallButtonRadius = crossThickness / 3;
                            // Two small buttons sit side by side, centred on the body's centre
                            // line with a gap of unit * ScaleUp(4) between them. Their centres are
                            // the doubled margin above the horizon.
                            SKPaint buttonAPaint = Paints.BlackPaint;
                            float gapBetweenButtons = unit * ScaleUp(4);
                            SKPoint buttonA = new SKPoint(systemPos.X - smallButtonRadius - gapBetweenButtons / 2, systemPos.Y - marginBetweenScreenAndCircle);
                            SKPoint buttonB = new SKPoint(systemPos.X + smallButtonRadius + gapBetweenButtons / 2, systemPos.Y - marginBetweenScreenAndCircle);
                            myCanvas.DrawCircle(buttonA.X, buttonA.Y, smallButtonRadius, buttonAPaint);
                            myCanvas.DrawCircle(buttonB.X, buttonB.Y, smallButtonRadius, buttonAPaint);
                            // Each small button is drawn black and then with PaintThree's alpha
                            // overlay, the same two-layer darkening used for the disc in types 8
                            // and 9.
                            myCanvas.DrawCircle(buttonA.X, buttonA.Y, smallButtonRadius, RePaintWithAlpha(rectPaint,180));
                            myCanvas.DrawCircle(buttonB.X, buttonB.Y, smallButtonRadius, RePaintWithAlpha(rectPaint,180));

                            break;
                        }
                }

                // The snapshot holds everything drawn so far. It is encoded and handed to
                // SaveWallpaper with SaveName before the surface is disposed.
                using var snapshot = skSurface.Snapshot();
                SaveWallpaper(snapshot.Encode(), SaveName);
            }
        }

        //draw bottom from start
        private void DrawBottom(SKCanvas myCanvas, SKPaint backPaint, float startPoint)
        {
            // Fills the band from startPoint to the bottom edge, full width, with the background
            // paint, covering any part of the figure drawn below the horizon.
            myCanvas.DrawRect(new SKRect(0, startPoint, Width, Height), backPaint);
            // The band may get one more layer on top. If both rolls are true it is a
            // RePaintWithAlpha of the background paint with bounds 30 and 70; if only the outer
            // roll is true it is PaintOne; if the outer roll is false nothing is added.
            if (Switcher())
            {
                if (Switcher())
                {
                    myCanvas.DrawRect(new SKRect(0, startPoint, Width, Height), RePaintWithAlpha(backPaint,30,70));
                }
                else
                {
                   myCanvas.DrawRect(new SKRect(0, startPoint, Width, Height), PaintOne);
                }
            }
        }
    }
}
