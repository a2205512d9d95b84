/*
 * Renders one randomly varied nature scene onto a Skia surface and saves it as a wallpaper image.
 * The constructor builds the paints and then calls Create, so creating an instance draws and saves
 * in one step. Create fills the surface with PaintOne, and the Type value picks one of eight
 * scenes: stick figures on a ground band, layered hills with trees, bushes, clouds and rain, a sun
 * over the sea with an island and a coconut tree, or ships at sea. Each scene draws back to front.
 * It builds component objects, sets their properties, calls Draw and disposes them, and the
 * finished surface is snapshotted, encoded and passed to SaveWallpaper.
 */
using System;

using SkiaSharp;

using Syravo.Core;
using Syravo.Backdrop.Components;

namespace Syravo.Backdrop
{
    /// <summary>
    /// Width, Height, unit, Scale, Type, PaintOne to PaintFour and helpers such as Switcher,
    /// ScaleUp, RePaintWithAlpha, AdjustColorBrightness and SaveWallpaper are not declared here and
    /// come through the base class WallpaperCreator.
    /// </summary>
    public class ExoticNature : WallpaperCreator, IWallpaperCreator
    {
        #region Constructors
        /// <summary>
        /// The options go to the base constructor first. ContructPaints must run before Create
        /// because every scene reads PaintOne to PaintFour. Since Create renders and saves during
        /// construction, any exception from drawing or saving propagates out of the constructor.
        /// </summary>
        public ExoticNature(WallpaperOptions options) : base(options)
        {
            ContructPaints();
            this.Create();
        }
        #endregion
        #region Create
        /// <summary>
        /// Draws one scene chosen by Type onto a fresh surface, then encodes a snapshot and saves
        /// it under SaveName. A Type outside 1 to 8 matches no case, so only the PaintOne fill is
        /// drawn, and that fill is still saved.
        /// </summary>
        public void Create()
        {
            // The surface is disposed when this block ends, so the snapshot and the save must both
            // happen inside it.
            using (var surface = SKSurface.Create(this.SurfaceInfo))
            {
                var canvas = surface.Canvas;
                // Clearing and then filling with PaintOne gives the base colour that cases 1, 2,
                // 5, 7 and 8 draw on; cases 3, 4 and 6 clear to black again and lay their own
                // tint.
                canvas.Clear();
                canvas.DrawPaint(PaintOne);

                // Horizon height used only by cases 1 and 2. For example, a Height of 1920 and a
                // Scale of 2 put the ground line at y = 960.
                var scale = this.Height / this.Scale;

                switch (this.Type)
                {
                    case 1:
                        {
                            // Length of each figure's body line; the other sizes below are also
                            // unit multiples passed through ScaleUp.
                            var width = unit * ScaleUp(45);
                            var lineH = unit * ScaleUp(5);
                            var rArm = unit * ScaleUp(20);

                            // Radius base for the figure's head and side circles. If width is 45
                            // and Scale is 2, rTail is 22.5.
                            var rTail = width / Scale;
                            var backS = 1.0f;

                            // One stroke width is set here and used for every body and arm line in
                            // the loop.
                            var linePaint = Paints.SolidBrushStroke;
                            linePaint.StrokeWidth = lineH;


                            // Closed ground polygon: it runs from the left edge at the horizon to
                            // the right edge and then down to both bottom corners, and it is
                            // filled below.
                            using var wall1 = new SKPath();
                            wall1.MoveTo(0, scale);
                            // Either a level horizon or one whose right end is raised by unit *
                            // ScaleUp of 10 to 30, which tilts the ground.
                            if (Switcher())
                                wall1.LineTo(Width, scale);
                            else
                                wall1.LineTo(Width, scale - unit * ScaleUp(RandomValues.RandInt(10, 30)));
                            wall1.LineTo(Width, Height);
                            wall1.LineTo(0, Height);
                            // Cloud
                            if (Switcher())
                            {
                                // Clouds are drawn only when Switcher allows it, in a count taken
                                // from RandInt(2, 5).
                                var total = RandomValues.RandInt(2, 5);
                                for (int index = 0; index < total; index++)
                                {
                                    var randomWidth = unit * ScaleUp(RandomValues.RandInt(16, 26));
                                    var randomR = randomWidth / 2;
                                    // The x range keeps a margin of randomWidth from both edges,
                                    // so the line, which spans half that width on each side, stays
                                    // on the canvas. The y range keeps the cloud between randomR
                                    // and the top seventh of the height.
                                    var randomPoint = new SKPoint(RandomValues.RandInt((int)randomWidth, (int)(Width - randomWidth)), RandomValues.RandInt((int)randomR, Height / 7));
                                    // A translucent white paint made for each cloud; its stroke
                                    // width matches PaintOne so the two layers line up.
                                    var cloudPaint = RePaintWithAlpha(Paints.WhitePaint, 50, 70);
                                    cloudPaint.IsStroke = true;
                                    cloudPaint.StrokeWidth = randomR;
                                    cloudPaint.StrokeCap = SKStrokeCap.Round;


                                    // Each cloud shape is laid down first in PaintOne and then in
                                    // translucent white. Where clouds overlap, the earlier cloud's
                                    // white is painted over with PaintOne before the new white
                                    // goes on.
                                    PaintOne.IsStroke = true;
                                    PaintOne.StrokeWidth = randomR;
                                    PaintOne.StrokeCap = SKStrokeCap.Round;
                                    canvas.DrawLine(randomPoint.X - randomWidth / 2, randomPoint.Y, randomPoint.X + randomWidth / 2, randomPoint.Y, PaintOne);

                                    // PaintOne goes back to fill here so the circle below is
                                    // filled. It leaves the loop as a fill paint, although its
                                    // stroke width and cap stay changed.
                                    PaintOne.IsStroke = false;
                                    canvas.DrawLine(randomPoint.X - randomWidth / 2, randomPoint.Y, randomPoint.X + randomWidth / 2, randomPoint.Y, cloudPaint);
                                    // cloudPaint also switches to fill before it draws the circle.
                                    cloudPaint.IsStroke = false;

                                    // The circle's centre sits randomR/2 above the line. With
                                    // randomWidth 20, R is 10 and the line is 10 thick (y-5 to
                                    // y+5), while the circle spans y-15 to y+5, so its bottom
                                    // lines up with the bottom edge of the line.
                                    canvas.DrawCircle(randomPoint.X, randomPoint.Y - randomR / 2, randomR, PaintOne);
                                    canvas.DrawCircle(randomPoint.X, randomPoint.Y - randomR / 2, randomR, cloudPaint);
                                }

                            }

                            // The ground is drawn after the clouds, so it covers any cloud that
                            // reaches below the horizon. It uses PaintTwo or the RePaintWithAlpha
                            // variant of PaintTwo with 90 and 150.
                            canvas.DrawPath(wall1, (Switcher()) ? PaintTwo : RePaintWithAlpha(PaintTwo, 90, 150));

                            // Stored as a float and compared with the int loop index below; the
                            // loop runs total1 times.
                            float total1 = RandomValues.RandInt(1, 4);

                            // Only the first Restore inside the loop has a matching Save. Skia
                            // ignores a Restore when the stack is empty, so from the second pass
                            // on the Scale and Translate set at the end of the previous pass stay
                            // in effect. Each later figure is therefore drawn smaller and shifted,
                            // and the scaling builds up from pass to pass.
                            canvas.Save();
                            // index starts at 2 because it is the divisor in the Scale call: 1/2
                            // after the first figure, then 1/3, and so on.
                            for (int index = 2; index <= total1 + 1; index++)
                            {

                                // Each figure's base is somewhere from rArm to mid-width, and unit
                                // * ScaleUp of 25 to 40 below the horizon, so it stands on the
                                // ground band.
                                var point = new SKPoint(RandomValues.RandInt((int)rArm, Width / 2), scale + unit * ScaleUp(RandomValues.RandInt(25, 40)));

                                // point2 is the top of the body, one body length above the base.
                                var point2 = new SKPoint(point.X, point.Y - width);

                                canvas.Restore();

                                // The body is drawn before the circles, so the circles cover its
                                // upper end.
                                canvas.DrawLine(point.X, point.Y, point2.X, point2.Y, linePaint);


                                // The lone MoveTo draws nothing by itself; AddCircle adds each
                                // circle as its own closed contour.
                                using var figure = new SKPath();
                                figure.MoveTo(point2.X - rArm, point2.Y - rTail);
                                // The two side circles sit three quarters of rArm to each side,
                                // with radius two thirds of rTail. With rArm 20 and rTail 22.5 the
                                // offsets are ±15 and the radius is 15.
                                figure.AddCircle(point2.X - (rArm - (rArm / 4)), point2.Y - rTail, rTail - (rTail / 3));

                                figure.AddCircle(point2.X + (rArm - (rArm / 4)), point2.Y - rTail, rTail - (rTail / 3));

                                // The head is centred rTail plus two thirds of rTail above point2
                                // (37.5 in the example above) with radius rTail, so it sits just
                                // above the side circles.
                                figure.AddCircle(point2.X, point2.Y - ((rTail) + rTail - (rTail / 3)), rTail);




                                canvas.DrawPath(figure, PaintThree);

                                // The arms run from the top of the body up and outwards, half of
                                // rArm sideways and rTail up.
                                canvas.DrawLine(point2.X, point2.Y, point2.X - (rArm / 2), point2.Y - rTail, linePaint);
                                canvas.DrawLine(point2.X, point2.Y, point2.X + (rArm / 2), point2.Y - rTail, linePaint);



                                // Sideways shift for the next figure, in the scaled units that
                                // follow the Scale call.
                                var width2 = Width / 3;
                                // Only on the second pass is the shift made negative, either a
                                // third of the width or a random amount between half and the full
                                // width.
                                if (index == 3)
                                    width2 = (Switcher()) ? -(Width / 3) : -RandomValues.RandInt(Width / 2, Width);

                                // The scale pivots on the mid-width point at the current base
                                // height, so the figures shrink towards that point. With Width
                                // 1080 and index 2, the scale is 0.5 about x = 540.
                                canvas.Scale(backS / index, backS / index, Width / 2, point.Y);

                                // The translate comes after the scale, so it is scaled too: in the
                                // example, a shift of 360 moves the next figure 180 pixels on
                                // screen.
                                canvas.Translate(width2, 0);



                            }

                            // This scene draws nothing with PaintFour and passes it to
                            // PaintNotUsed.
                            PaintNotUsed(PaintTypes.PaintFour);
                        }
                        break;
                    // Same ground, clouds and figure loop as case 1; only the figure's shape and
                    // the order of drawing differ.
                    case 2:
                        {
                            var width = unit * ScaleUp(45);
                            var lineH = unit * ScaleUp(5);
                            var rArm = unit * ScaleUp(20);

                            var rTail = width / Scale;
                            var backS = 1.0f;

                            var linePaint = Paints.SolidBrushStroke;
                            linePaint.StrokeWidth = lineH;


                            using var wall1 = new SKPath();
                            wall1.MoveTo(0, scale);
                            if (Switcher())
                                wall1.LineTo(Width, scale);
                            else
                                wall1.LineTo(Width, scale - unit * ScaleUp(RandomValues.RandInt(10, 30)));
                            wall1.LineTo(Width, Height);
                            wall1.LineTo(0, Height);
                            // Cloud
                            if (Switcher())
                            {
                                var total = RandomValues.RandInt(2, 5);
                                for (int index = 0; index < total; index++)
                                {
                                    var randomWidth = unit * ScaleUp(RandomValues.RandInt(16, 26));
                                    var randomR = randomWidth / 2;
                                    var randomPoint = new SKPoint(RandomValues.RandInt((int)randomWidth, (int)(Width - randomWidth)), RandomValues.RandInt((int)randomR, Height / 7));
                                    var cloudPaint = RePaintWithAlpha(Paints.WhitePaint, 50, 70);
                                    cloudPaint.IsStroke = true;
                                    cloudPaint.StrokeWidth = randomR;
                                    cloudPaint.StrokeCap = SKStrokeCap.Round;


                                    PaintOne.IsStroke = true;
                                    PaintOne.StrokeWidth = randomR;
                                    PaintOne.StrokeCap = SKStrokeCap.Round;
                                    canvas.DrawLine(randomPoint.X - randomWidth / 2, randomPoint.Y, randomPoint.X + randomWidth / 2, randomPoint.Y, PaintOne);

                                    PaintOne.IsStroke = false;
                                    canvas.DrawLine(randomPoint.X - randomWidth / 2, randomPoint.Y, randomPoint.X + randomWidth / 2, randomPoint.Y, cloudPaint);
                                    cloudPaint.IsStroke = false;

                                    canvas.DrawCircle(randomPoint.X, randomPoint.Y - randomR / 2, randomR, PaintOne);
                                    canvas.DrawCircle(randomPoint.X, randomPoint.Y - randomR / 2, randomR, cloudPaint);
                                }

                            }

                            canvas.DrawPath(wall1, (Switcher()) ? PaintTwo : RePaintWithAlpha(PaintTwo, 90, 150));

                            float total1 = RandomValues.RandInt(1, 4);

                            // As in case 1, only the first Restore has a matching Save, so the
                            // transforms build up over the passes.
                            canvas.Save();
                            for (int index = 2; index <= total1 + 1; index++)
                            {

                                var point = new SKPoint(RandomValues.RandInt((int)rArm, Width / 2), scale + unit * ScaleUp(RandomValues.RandInt(25, 40)));

                                var point2 = new SKPoint(point.X, point.Y - width);

                                canvas.Restore();


                                using var figure = new SKPath();
                                figure.MoveTo(point2.X - rArm, point2.Y - rTail);


                                // The figure is a single circle with radius 1.3 rTail, centred 1.2
                                // rTail above the top of the body, in place of the three circles
                                // of case 1.
                                figure.AddCircle(point2.X, point2.Y - (1.2f * rTail), (1.3f * rTail));




                                canvas.DrawPath(figure, PaintThree);

                                // Here the body is drawn after the circle, so its upper end stays
                                // visible on top of the circle.
                                canvas.DrawLine(point.X, point.Y, point2.X, point2.Y, linePaint);
                                canvas.DrawLine(point2.X, point2.Y, point2.X - (rArm / 2), point2.Y - rTail, linePaint);
                                canvas.DrawLine(point2.X, point2.Y, point2.X + (rArm / 2), point2.Y - rTail, linePaint);



                                var width2 = Width / 3;
                                if (index == 3)
                                    width2 = (Switcher()) ? -(Width / 3) : -RandomValues.RandInt(Width / 2, Width);

                                canvas.Scale(backS / index, backS / index, Width / 2, point.Y);

                                canvas.Translate(width2, 0);



                            }

                            // As in case 1, PaintFour is unused and is reported to PaintNotUsed.
                            PaintNotUsed(PaintTypes.PaintFour);
                        }
                        break;
                    // Layered hill scene: a darkened tint, a sky, two hills, a curved ground band,
                    // a sewer, a banyan tree and bushes on the left, smaller bushes and sewers on
                    // the right, then clouds and rain on top.
                    case 3:
                        {
                            // Lower and upper unit counts for the widths of the small bushes; the
                            // upper one also keeps the main bush clear of mid-width.
                            int paintBushesWidthT = 24;
                            int paintBushesWidthL = 12;

                            // The main planting spot, which is used throughout as an x range
                            // followed by a y range. It lies between 20% of the width and
                            // mid-width less 36, and between 65% and 85% of the height.
                            var paintBushesStart = RandomValues.RanPoint(Width * 0.2f, Width / 2 - paintBushesWidthT * 1.5f, Height - Height * 0.35f, Height - Height * 0.15f);

                            // Clearing to black and then painting PaintThree at alpha 150 over it
                            // gives a darker version of PaintThree as the backdrop.
                            canvas.Clear(SKColors.Black);


                            var p = new SKPaint { Color = PaintThree.Color.WithAlpha(150) };

                            canvas.DrawPaint(p);

                            p.Dispose();

                            // With Height 1920, the sky line is at 960 and the ripple band slopes
                            // from y 960 on the left to y 800 on the right (skeHeight = 160).
                            var skyHeight = Height / 2;
                            var skeHeight = skyHeight / 6;

                            var sky = new Components.Sky(canvas, 40, 15)
                            {
                                SkyLine = skyHeight,
                                Skewer = skeHeight,
                                SkyRippleCount = 10,
                                SkyRippleStart = new SKPoint(0, skyHeight),
                                SkyRippleEnd = new SKPoint(Width, skyHeight - skeHeight),
                                Color = PaintTwo.Color
                            };
                            sky.Draw();
                            // The sky, like every component below, is disposed as soon as it is
                            // drawn.
                            sky.Dispose();



                            // The back hill uses the AdjustColorBrightness variant of PaintThree
                            // with 20, so it stands apart from the front hill drawn in plain
                            // PaintThree.
                            var adjustColorBrightness = 20.0f;
                            var color = AdjustColorBrightness(PaintThree.Color, adjustColorBrightness);


                            var height4 = Height * 0.25f;
                            var width4 = Width * 0.6f;

                            var start2 = new SKPoint(Width / 2, Height / 2);

                            // The back hill is moved 90 units right of centre.
                            var centerCenter = 90 * unit;



                            // The smaller back hill is drawn first, and the full-size front hill
                            // is drawn over it by the same Hill object.
                            var hill = new Hill(canvas)
                            {
                                StartPosition = new SKPoint(start2.X + centerCenter, start2.Y),
                                Height = height4 * 0.9f,
                                Width = width4 * 0.9f,
                                Color = color
                            };
                            hill.Draw();


                            // The Hill instance is reused by changing its properties and drawing
                            // again before it is disposed.
                            hill.StartPosition = start2;
                            hill.Width = width4;
                            hill.Height = height4;
                            hill.Color = PaintThree.Color;
                            hill.Draw();

                            hill.Dispose();


                            // The ground band's curve starts and ends 7.5% of the height above
                            // mid-height. With Height 1920 the ends are at y 816, the first
                            // control point is at 614.4 and the second at 1104, so the edge rises
                            // on the left and dips on the right.
                            var height5 = Height * 0.15f;
                            var height6 = height5 * 0.5f;

                            var start3 = new SKPoint(Width - Width * 0.7f, Height * 0.5f - height5 * 0.7f - height6);
                            var start4 = new SKPoint(Width * 0.7f, Height * 0.5f + height5 - height6);

                            var wall2 = new SKPath();
                            wall2.MoveTo(0, Height / 2 - height6);
                            wall2.CubicTo(start3, start4, new SKPoint(Width, Height / 2 - height6));
                            wall2.LineTo(Width, Height);
                            wall2.LineTo(0, Height);

                            // Filled with PaintOne, the ground covers the lower parts of both
                            // hills.
                            canvas.DrawPath(wall2, PaintOne);

                            wall2.Dispose();



                            // The sewer is pushed a random radius left or right of the main spot
                            // and a few units up or down. Each sign is chosen by its own Switcher
                            // call.
                            var radius1 = unit * RandomValues.RandInt(12, 24);
                            var x1 = (Switcher()) ? radius1 : -radius1;
                            var y1 = (Switcher()) ? unit * RandomValues.RandInt(3, 8) : -(unit * RandomValues.RandInt(3, 6));

                            var sewer = new Sewer(canvas)
                            {
                                Size = unit * 180
                            };
                            // The vertical offset adds 0.3 of a third of its size. With unit 1,
                            // Size is 180 and the offset is 18 plus y1.
                            sewer.StartPosition = new SKPoint(paintBushesStart.X + x1, paintBushesStart.Y + ((sewer.Size / 3) * 0.3f) + y1);

                            // The sewer is drawn before the tree and bush, so they appear in front
                            // of it.
                            sewer.Draw();

                            // The trunk colour has a random red byte and green and blue taken from
                            // RndByte(10, 40).
                            var trunkPaint = new SKPaint { Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(10, 40), RandomValues.RndByte(10, 40)), IsStroke = false, IsAntialias = true };
                            var leavePaint = new SKPaint { Color = PaintFour.Color, IsStroke = false, IsAntialias = true };

                            var tree = new BanyanTree
                            {
                                StratPoint = paintBushesStart,
                                LeavePaint = leavePaint,
                                TrunkPaint = trunkPaint,

                                Total = Height * 0.2f


                            };

                            // The paints are disposed only after the tree has drawn with them and
                            // been disposed.
                            tree.Draw(canvas);
                            tree.Dispose();

                            trunkPaint.Dispose();
                            leavePaint.Dispose();
                            // The main bush covers the tree base in PaintFour; the same Bush
                            // object is reused for the small bushes below.
                            var bush = new Bush(canvas)
                            {
                                Width = unit * 36,
                                StartPosition = paintBushesStart,
                                BushPaint = PaintFour
                            };

                            bush.Draw();


                            var localTotal = RandomValues.RandInt(2, 5);

                            // Sizes and positions are stored first so that every optional sewer is
                            // drawn before any small bush, which keeps the sewers behind the
                            // bushes.
                            var localWidth = new float[localTotal];
                            var localStartPoint = new SKPoint[localTotal];

                            for (int index = 0; index < localTotal; index++)
                            {
                                var localW = unit * RandomValues.RandInt(paintBushesWidthL, paintBushesWidthT);
                                localWidth[index] = localW;

                                // The small bushes go in the right 35% of the width (ending at
                                // least one bush width from the edge) and between mid-height and
                                // 84% of the height.
                                var _start = RandomValues.RanPoint(Width - Width * 0.35f, Width - localW, Height / 2, Height - Height * 0.16f);
                                localStartPoint[index] = _start;


                                // The sewer appears only when Switcher allows it, resized to three
                                // bush widths. With a bush width of 20, it is 60 in size, offset 9
                                // to the right and 7 down.
                                if (Switcher())
                                {
                                    sewer.Size = localW * 3;
                                    sewer.StartPosition = new SKPoint(_start.X + sewer.Size * 0.15f, _start.Y + ((sewer.Size / 3) * 0.35f));
                                    sewer.Draw();
                                }
                            }

                            for (int index = 0; index < localTotal; index++)
                            {
                                bush.StartPosition = localStartPoint[index];
                                bush.Width = localWidth[index];

                                bush.Draw();
                            }
                            // The sewer and the bush are disposed only after both loops, since
                            // both objects are reused across passes.
                            sewer.Dispose();

                            bush.Dispose();


                            // The first cloud is drawn at a fixed point with size 60 units and
                            // alpha 150; the loop below moves and resizes the same object.
                            var cloud = new Cloud(canvas, 0, 0)
                            {
                                Alpha = 150,
                                Size = unit * 60,

                                StartPoint = new SKPoint(150, 150)
                            };



                            cloud.Draw();


                            // The bound is drawn again on every check, so the loop stops at the
                            // first index that is not below a fresh draw; the number of clouds is
                            // not fixed in advance.
                            for (int index = 0; index < RandomValues.RandInt(3, 5); index++)
                            {

                                var size = unit * RandomValues.RandInt(90, 102);
                                // The extra clouds stay within the top 17% of the height.
                                var start = RandomValues.RanPoint(0, Width, 0, Height * 0.17f);

                                cloud.Size = size;
                                cloud.StartPoint = start;

                                cloud.Draw();
                            }

                            cloud.Dispose();

                            // Rain is drawn last so it lies over the whole scene. Its size,
                            // thickness, alpha and direction are all random.
                            var rain = new Rain(canvas, Width, Height)
                            {
                                Size = unit * RandomValues.RandInt(18, 30),
                                Thickness = unit * RandomValues.RandInt(1, 4),
                                Alpha = (byte)RandomValues.RandInt(30, 50),
                                IsReverse = Switcher()
                            };


                            rain.Draw();
                            rain.Dispose();
                        }
                        break;

                    // Same layout as case 3, with wider bushes, a second tree (a curly tree) at
                    // the right, and small bushes placed lower.
                    case 4:
                        {
                            int paintBushesWidthT = 40;
                            int paintBushesWidthL = 30;
                            // The main planting spot is further left and lower than in case 3:
                            // between 10% and a third of the width, and between 70% and 84% of the
                            // height.
                            var paintBushesStart = RandomValues.RanPoint(Width * 0.1f, Width / 3, Height * 0.7f, Height * 0.84f);

                            canvas.Clear(SKColors.Black);


                            var p = new SKPaint { Color = PaintThree.Color.WithAlpha(150) };

                            canvas.DrawPaint(p);

                            p.Dispose();

                            var skyHeight = Height / 2;
                            var skeHeight = skyHeight / 6;

                            var sky = new Components.Sky(canvas, 40, 15)
                            {
                                SkyLine = skyHeight,
                                Skewer = skeHeight,
                                SkyRippleCount = 10,
                                SkyRippleStart = new SKPoint(0, skyHeight),
                                SkyRippleEnd = new SKPoint(Width, skyHeight - skeHeight),
                                Color = PaintTwo.Color
                            };
                            sky.Draw();
                            sky.Dispose();



                            var adjustColorBrightness = 20.0f;
                            var color = AdjustColorBrightness(PaintThree.Color, adjustColorBrightness);


                            var height4 = Height * 0.25f;
                            var width4 = Width * 0.6f;

                            var start2 = new SKPoint(Width / 2, Height / 2);

                            var centerCenter = 90 * unit;



                            var hill = new Hill(canvas)
                            {
                                StartPosition = new SKPoint(start2.X + centerCenter, start2.Y),
                                Height = height4 * 0.9f,
                                Width = width4 * 0.9f,
                                Color = color
                            };
                            hill.Draw();


                            hill.StartPosition = start2;
                            hill.Width = width4;
                            hill.Height = height4;
                            hill.Color = PaintThree.Color;
                            hill.Draw();

                            hill.Dispose();


                            var height5 = Height * 0.15f;
                            var height6 = height5 * 0.5f;

                            var start3 = new SKPoint(Width - Width * 0.7f, Height * 0.5f - height5 * 0.7f - height6);
                            var start4 = new SKPoint(Width * 0.7f, Height * 0.5f + height5 - height6);

                            var wall2 = new SKPath();
                            wall2.MoveTo(0, Height / 2 - height6);
                            wall2.CubicTo(start3, start4, new SKPoint(Width, Height / 2 - height6));
                            wall2.LineTo(Width, Height);
                            wall2.LineTo(0, Height);

                            canvas.DrawPath(wall2, PaintOne);

                            wall2.Dispose();



                            var radius1 = unit * RandomValues.RandInt(12, 24);
                            var x1 = (Switcher()) ? radius1 : -radius1;
                            var y1 = (Switcher()) ? unit * RandomValues.RandInt(3, 8) : -(unit * RandomValues.RandInt(3, 6));

                            var sewer = new Sewer(canvas)
                            {
                                Size = unit * 180
                            };
                            sewer.StartPosition = new SKPoint(paintBushesStart.X + x1, paintBushesStart.Y + ((sewer.Size / 3) * 0.3f) + y1);

                            sewer.Draw();

                            var trunkPaint = new SKPaint { Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(10, 40), RandomValues.RndByte(10, 40)), IsStroke = false, IsAntialias = true };
                            var leavePaint = new SKPaint { Color = PaintFour.Color, IsStroke = false, IsAntialias = true };

                            var tree = new BanyanTree
                            {
                                StratPoint = paintBushesStart,
                                LeavePaint = leavePaint,
                                TrunkPaint = trunkPaint,

                                Total = Height * 0.2f


                            };

                            tree.Draw(canvas);
                            tree.Dispose();

                            // Only the leaf paint is disposed here; trunkPaint stays alive because
                            // the curly tree below also draws with it.
                            leavePaint.Dispose();

                            // The curly tree's leaves use the AdjustColorBrightness variant of
                            // PaintFour with 15, so they differ from the banyan leaves.
                            var curlyLeavePaint = new SKPaint { Color = AdjustColorBrightness(PaintFour.Color, 15), IsAntialias = true };
                            var curlyLength = unit * RandomValues.RandInt(120, 150);

                            // The curly tree starts between 75% of the width and the width less a
                            // fifth of its length, and between 58% and 66% of the height.
                            var curly = new CurlyTree(canvas)
                            {
                                StartPosition = RandomValues.RanPoint(Width * 0.75f, Width - curlyLength * 0.2f, Height * 0.58f, Height * 0.66f),
                                TrunkPaint = trunkPaint,
                                LeavePaint = curlyLeavePaint,
                                Length = curlyLength
                            };
                            curly.Draw();
                            curly.Dispose();
                            // trunkPaint is disposed only after both trees have used it.
                            trunkPaint.Dispose();
                            curlyLeavePaint.Dispose();



                            var bush = new Bush(canvas)
                            {
                                Width = unit * 36,
                                StartPosition = paintBushesStart,
                                BushPaint = PaintFour
                            };

                            bush.Draw();


                            var localTotal = RandomValues.RandInt(2, 5);

                            var localWidth = new float[localTotal];
                            var localStartPoint = new SKPoint[localTotal];

                            for (int index = 0; index < localTotal; index++)
                            {
                                var localW = unit * RandomValues.RandInt(paintBushesWidthL, paintBushesWidthT);
                                localWidth[index] = localW;

                                // The small bushes lie between mid-width and the width less their
                                // own width, and between 75% and 94% of the height.
                                var _start = RandomValues.RanPoint(Width * 0.5f, Width - localW, Height * 0.75f, Height - Height * 0.06f);
                                localStartPoint[index] = _start;


                                if (Switcher())
                                {
                                    sewer.Size = localW * 3;
                                    sewer.StartPosition = new SKPoint(_start.X + sewer.Size * 0.15f, _start.Y + ((sewer.Size / 3) * 0.35f));
                                    sewer.Draw();
                                }
                            }

                            for (int index = 0; index < localTotal; index++)
                            {
                                bush.StartPosition = localStartPoint[index];
                                bush.Width = localWidth[index];

                                bush.Draw();
                            }
                            sewer.Dispose();

                            bush.Dispose();


                            var cloud = new Cloud(canvas, 0, 0)
                            {
                                Alpha = 150,
                                Size = unit * 60,

                                StartPoint = new SKPoint(150, 150)
                            };



                            cloud.Draw();


                            for (int index = 0; index < RandomValues.RandInt(3, 5); index++)
                            {

                                var size = unit * RandomValues.RandInt(90, 102);
                                var start = RandomValues.RanPoint(0, Width, 0, Height * 0.17f);

                                cloud.Size = size;
                                cloud.StartPoint = start;

                                cloud.Draw();
                            }

                            cloud.Dispose();

                            var rain = new Rain(canvas, Width, Height)
                            {
                                Size = unit * RandomValues.RandInt(18, 30),
                                Thickness = unit * RandomValues.RandInt(1, 4),
                                Alpha = (byte)RandomValues.RandInt(30, 50),
                                IsReverse = Switcher()
                            };


                            rain.Draw();
                            rain.Dispose();
                        }
                        break;
                    // Sun-and-sea scene drawn over the PaintOne fill with no extra clear: a sun,
                    // the sea, an island from the bottom right and a coconut tree.
                    case 5:
                        {
                            var skyHeight = Height / 2;
                            var sun = new Sun(canvas)
                            {
                                Size = unit * RandomValues.RandInt(20, 30),
                                SunColor = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte())
                            };
                            // The sun stays two sizes away from the side edges and two to three
                            // sizes from the top. With Size 25, x is between 50 and Width - 50 and
                            // y between 50 and 75.
                            sun.StartPosition = RandomValues.RanPoint(2 * sun.Size, Width - (2 * sun.Size), (2 * sun.Size), (3 * sun.Size));
                            sun.Draw();
                            sun.Dispose();

                            // The sea starts at mid-height and is drawn after the sun, so it is in
                            // front of the sun.
                            var sea = new Sea(canvas, Width, Height)
                            {
                                WaterColor = PaintTwo.Color,
                                SkyLine = skyHeight
                            };
                            sea.Draw();
                            sea.Dispose();

                            // The island is anchored at the bottom-right corner, spans the full
                            // width and is 30% of the height tall.
                            var island = new Island()
                            {
                                Start = new SKPoint(Width, Height),
                                Height = Height * 0.3f,
                                Width = Width,
                                Color = PaintThree.Color
                            };
                            island.Draw(canvas);
                            island.Dispose();




                            var treeHeight = unit * RandomValues.RandInt(230, 270);
                            // The tree stands at three quarters of the width, with its base raised
                            // above the bottom by a quarter of its trunk length.
                            var tree = new CoconutTree
                            {
                                StartPoint = new SKPoint(Width - Width / 4, Height - (treeHeight / 4)),
                                TrunkLenght = treeHeight,
                                LeavesColor = PaintFour.Color
                            };
                            tree.Draw(canvas);
                            tree.Dispose();
                        }
                        break;
                    // Same scene as case 3 with a Grain in place of the Sewer and no rain, so the
                    // clouds are the last layer.
                    case 6:
                        {
                            int paintBushesWidthT = 24;
                            int paintBushesWidthL = 12;

                            var paintBushesStart = RandomValues.RanPoint(Width * 0.2f, Width / 2 - paintBushesWidthT * 1.5f, Height - Height * 0.35f, Height - Height * 0.15f);

                            canvas.Clear(SKColors.Black);


                            var p = new SKPaint { Color = PaintThree.Color.WithAlpha(150) };

                            canvas.DrawPaint(p);

                            p.Dispose();

                            var skyHeight = Height / 2;
                            var skeHeight = skyHeight / 6;

                            var sky = new Components.Sky(canvas, 40, 15)
                            {
                                SkyLine = skyHeight,
                                Skewer = skeHeight,
                                SkyRippleCount = 10,
                                SkyRippleStart = new SKPoint(0, skyHeight),
                                SkyRippleEnd = new SKPoint(Width, skyHeight - skeHeight),
                                Color = PaintTwo.Color
                            };
                            sky.Draw();
                            sky.Dispose();



                            var adjustColorBrightness = 20.0f;
                            var color = AdjustColorBrightness(PaintThree.Color, adjustColorBrightness);


                            var height4 = Height * 0.25f;
                            var width4 = Width * 0.6f;

                            var start2 = new SKPoint(Width / 2, Height / 2);

                            var centerCenter = 90 * unit;



                            var hill = new Hill(canvas)
                            {
                                StartPosition = new SKPoint(start2.X + centerCenter, start2.Y),
                                Height = height4 * 0.9f,
                                Width = width4 * 0.9f,
                                Color = color
                            };
                            hill.Draw();


                            hill.StartPosition = start2;
                            hill.Width = width4;
                            hill.Height = height4;
                            hill.Color = PaintThree.Color;
                            hill.Draw();

                            hill.Dispose();


                            var height5 = Height * 0.15f;
                            var height6 = height5 * 0.5f;

                            var start3 = new SKPoint(Width - Width * 0.7f, Height * 0.5f - height5 * 0.7f - height6);
                            var start4 = new SKPoint(Width * 0.7f, Height * 0.5f + height5 - height6);

                            var wall2 = new SKPath();
                            wall2.MoveTo(0, Height / 2 - height6);
                            wall2.CubicTo(start3, start4, new SKPoint(Width, Height / 2 - height6));
                            wall2.LineTo(Width, Height);
                            wall2.LineTo(0, Height);

                            canvas.DrawPath(wall2, PaintOne);

                            wall2.Dispose();



                            var radius1 = unit * RandomValues.RandInt(12, 24);
                            var x1 = (Switcher()) ? radius1 : -radius1;
                            var y1 = (Switcher()) ? unit * RandomValues.RandInt(3, 8) : -(unit * RandomValues.RandInt(3, 6));

                            // Placed and reused exactly as the sewer is in case 3, before the tree
                            // so it stays behind.
                            var grain = new Grain(canvas)
                            {
                                Size = unit * 180
                            };
                            grain.StartPosition = new SKPoint(paintBushesStart.X + x1, paintBushesStart.Y + ((grain.Size / 3) * 0.3f) + y1);

                            grain.Draw();

                            var trunkPaint = new SKPaint { Color = new SKColor(RandomValues.RndByte(), RandomValues.RndByte(10, 40), RandomValues.RndByte(10, 40)), IsStroke = false, IsAntialias = true };
                            var leavePaint = new SKPaint { Color = PaintFour.Color, IsStroke = false, IsAntialias = true };

                            var tree = new BanyanTree
                            {
                                StratPoint = paintBushesStart,
                                LeavePaint = leavePaint,
                                TrunkPaint = trunkPaint,

                                Total = Height * 0.2f


                            };

                            tree.Draw(canvas);
                            tree.Dispose();

                            trunkPaint.Dispose();
                            leavePaint.Dispose();
                            var bush = new Bush(canvas)
                            {
                                Width = unit * 36,
                                StartPosition = paintBushesStart,
                                BushPaint = PaintFour
                            };

                            bush.Draw();


                            var localTotal = RandomValues.RandInt(2, 5);

                            var localWidth = new float[localTotal];
                            var localStartPoint = new SKPoint[localTotal];

                            for (int index = 0; index < localTotal; index++)
                            {
                                var localW = unit * RandomValues.RandInt(paintBushesWidthL, paintBushesWidthT);
                                localWidth[index] = localW;

                                var _start = RandomValues.RanPoint(Width - Width * 0.35f, Width - localW, Height / 2, Height - Height * 0.16f);
                                localStartPoint[index] = _start;


                                if (Switcher())
                                {
                                    grain.Size = localW * 3;
                                    grain.StartPosition = new SKPoint(_start.X + grain.Size * 0.15f, _start.Y + ((grain.Size / 3) * 0.35f));
                                    grain.Draw();
                                }
                            }

                            for (int index = 0; index < localTotal; index++)
                            {
                                bush.StartPosition = localStartPoint[index];
                                bush.Width = localWidth[index];

                                bush.Draw();
                            }
                            grain.Dispose();

                            bush.Dispose();


                            // With no rain in this scene, these clouds are the top layer.
                            var cloud = new Cloud(canvas, 0, 0)
                            {
                                Alpha = 150,
                                Size = unit * 60,

                                StartPoint = new SKPoint(150, 150)
                            };



                            cloud.Draw();


                            for (int index = 0; index < RandomValues.RandInt(3, 5); index++)
                            {

                                var size = unit * RandomValues.RandInt(90, 102);
                                var start = RandomValues.RanPoint(0, Width, 0, Height * 0.17f);

                                cloud.Size = size;
                                cloud.StartPoint = start;

                                cloud.Draw();
                            }

                            cloud.Dispose();
                        }
                        break;
                    // Sea scene built through SeaWallpaperHelper: clouds, then the sky, then a
                    // cruise ship, the sea and the helper's final pass with a fish and a new
                    // colour.
                    case 7:
                        {
                            var fish = new Components.Fish(canvas);
                            var seaHelper = new SeaWallpaperHelper(canvas, Width, Height);
                            seaHelper.DrawClouds();
                            // DrawSky returns the sky line that the sea is then built from.
                            var skyHeight = seaHelper.DrawSky(PaintTwo.Color, 20, 20, 5);
                            // The sea is disposed when this block ends, after the final pass has
                            // used it.
                            using (var sea = seaHelper.CreateSea(PaintThree.Color, skyHeight,
                                unit * RandomValues.RandInt(12, 24), 4.0f))
                            {

                                var radius = unit * RandomValues.RandInt(240, 300);
                                // The ship is centred horizontally and lowered below mid-height by
                                // 4% of its radius.
                                var position = new SKPoint(Width / 2, Height / 2 + radius * 0.04f);
                                // The ship is drawn before sea.Draw, so whatever the sea paints
                                // lands on top of the ship.
                                seaHelper.DrawShip(radius,
                                    Syravo.Backdrop.Components.SeaTransportType.CruiseShip,
                                    position,
                                    PaintFour.Color);
                                sea.Draw();
                                // The helper receives itself, the sea, the fish and a colour from
                                // ColorCreator.CreateColor.
                                seaHelper.DrawWallpaper1(seaHelper, sea, fish, ColorCreator.CreateColor());

                            }
                        }
                        break;
                    // Like case 7, but with a big fishing boat drawn in PaintFour and PaintTwo,
                    // and a smaller wave size.
                    case 8:
                        {
                            var fish = new Components.Fish(canvas);
                            var seaHelper = new SeaWallpaperHelper(canvas, Width, Height);
                            seaHelper.DrawClouds();
                            var skyHeight = seaHelper.DrawSky(PaintTwo.Color, 20, 20, 5);
                            // The wave size is kept in a variable because it sets both the sea and
                            // how far the boat sits below mid-height.
                            var waveHeight = unit * RandomValues.RandInt(6, 12);
                            using (var sea = seaHelper.CreateSea(PaintThree.Color, skyHeight,
                                waveHeight, 4.0f))
                            {
                                var radius = unit * RandomValues.RandInt(210, 250);
                                // With a wave size of 10, the boat is centred 3.5 below
                                // mid-height.
                                var position = new SKPoint(Width / 2, Height / 2 + waveHeight * 0.35f);
                                seaHelper.DrawShip(radius,
                                    Syravo.Backdrop.Components.SeaTransportType.FishingBoatBig,
                                    position,
                                    PaintFour.Color, PaintTwo.Color);

                                sea.Draw();
                                seaHelper.DrawWallpaper1(seaHelper, sea, fish, ColorCreator.CreateColor());
                            }
                        }
                        break;
                }

                // The snapshot is taken after every layer is drawn and while the surface is still
                // alive.
                using var snapshot = surface.Snapshot();
                // The image is encoded with Encode's default settings and saved under SaveName.
                SaveWallpaper(snapshot.Encode(), this.SaveName);
            }



        }
        #endregion
    }
}
