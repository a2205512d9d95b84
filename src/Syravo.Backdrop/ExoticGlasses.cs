/*
 * Renders a randomized wallpaper of a pair of round glasses onto a Skia raster surface and saves
 * it as an encoded image. The constructor builds the paints and then renders at once, so each
 * instance produces one image. Create picks one of ten layouts from Type: odd cases paint a solid
 * background and even cases a gradient one. A glasses helper then draws the frame, and some
 * layouts follow it with DrawEye, which reuses the scale and center that helper hands back through
 * out parameters. Several helpers change stroke and fill settings on PaintThree and PaintFour in
 * place before drawing with them.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    public class ExoticGlasses : WallpaperCreator, IWallpaperCreator
    {
        /// <summary>
        /// Paints must exist before Create runs, because the layouts draw with PaintOne, PaintThree
        /// and PaintFour. Rendering and saving both happen inside this constructor.
        /// </summary>
        public ExoticGlasses(WallpaperOptions options) : base(options)
        {
            ContructPaints();
            Create();
        }

        /// <summary>
        /// Clears the canvas, fills it with the background chosen by Type and draws the layout. It
        /// then snapshots, encodes and saves the surface under SaveName. A Type outside 1 to 10
        /// falls to default, and the cleared canvas is still saved.
        /// </summary>
        public void Create()
        {
            using (var surface = SKSurface.Create(SurfaceInfo))
            {
                SKCanvas MyCanvas = surface.Canvas;

                MyCanvas.Clear();

                // Cases come in pairs that differ only in background: 1/2 solid frame, 3/4 solid
                // frame with pupils, 5/6 gradient frame, 7/8 gradient frame with pupils, and 9/10
                // the Drawfifth layout.
                switch (Type)
                {
                    case 1:
                        var SolidBackgroundPaint1 = CreateSolidBackground();

                        MyCanvas.DrawPaint(SolidBackgroundPaint1);
                        // The background paint is passed on so the lens interiors can be refilled
                        // with it, hiding the bridge ends and temple dots that fall inside the
                        // lenses.
                        DrawGlassesSolid(MyCanvas, SolidBackgroundPaint1, out int Scale1, out int Halfscale1, out Position CanvasCenter1);
                        break;

                    case 2:
                        var GradientBackgroundPaint2 = CreateGradientBackground();

                        MyCanvas.DrawPaint(GradientBackgroundPaint2);
                        DrawGlassesSolid(MyCanvas, GradientBackgroundPaint2, out int Scale2, out int Halfscale2, out Position CanvasCenter2);
                        break;

                    case 3:
                        var SolidBackgroundPaint3 = CreateSolidBackground();

                        MyCanvas.DrawPaint(SolidBackgroundPaint3);
                        DrawGlassesSolid(MyCanvas, SolidBackgroundPaint3, out int Scale3, out int Halfscale3, out Position CanvasCenter3);
                        // DrawEye needs the scale and center of the frame just drawn so that the
                        // pupils land inside the same lenses.
                        DrawEye(MyCanvas, Scale3, Halfscale3, CanvasCenter3);
                        break;

                    case 4:
                        var GradientBackgroundPaint4 = CreateGradientBackground();

                        MyCanvas.DrawPaint(GradientBackgroundPaint4);
                        DrawGlassesSolid(MyCanvas, GradientBackgroundPaint4, out int Scale4, out int Halfscale4, out Position CanvasCenter4);
                        DrawEye(MyCanvas, Scale4, Halfscale4, CanvasCenter4);
                        break;

                    case 5:
                        var SolidBackgroundPaint5 = CreateSolidBackground();

                        MyCanvas.DrawPaint(SolidBackgroundPaint5);
                        DrawGlassesGradient(MyCanvas, SolidBackgroundPaint5, out int Scale5, out int Halfscale5, out Position CanvasCenter5);
                        // Each of cases 5 to 8 calls PaintNotUsed for PaintFour after drawing,
                        // since DrawGlassesGradient draws its bridge and dots with PaintThree.
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;

                    case 6:
                        var GradientBackgroundPaint6 = CreateGradientBackground();

                        MyCanvas.DrawPaint(GradientBackgroundPaint6);
                        DrawGlassesGradient(MyCanvas, GradientBackgroundPaint6, out int Scale6, out int Halfscale6, out Position CanvasCenter6);
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;

                    case 7:
                        var SolidBackgroundPaint7 = CreateSolidBackground();

                        MyCanvas.DrawPaint(SolidBackgroundPaint7);
                        DrawGlassesGradient(MyCanvas, SolidBackgroundPaint7, out int Scale7, out int Halfscale7, out Position CanvasCenter7);
                        DrawEye(MyCanvas, Scale7, Halfscale7, CanvasCenter7);
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;

                    case 8:
                        var GradientBackgroundPaint8 = CreateGradientBackground();

                        MyCanvas.DrawPaint(GradientBackgroundPaint8);
                        DrawGlassesGradient(MyCanvas, GradientBackgroundPaint8, out int Scale8, out int Halfscale8, out Position CanvasCenter8);
                        DrawEye(MyCanvas, Scale8, Halfscale8, CanvasCenter8);
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;

                    case 9:
                        var SolidBackgroundPaint9 = CreateSolidBackground();

                        MyCanvas.DrawPaint(SolidBackgroundPaint9);
                        // Drawfifth takes no background paint and derives its own scale from
                        // Height, so its lenses are filled with PaintOne rather than with the
                        // background.
                        Drawfifth(MyCanvas);
                        break;

                    case 10:
                        var GradientBackgroundPaint10 = CreateGradientBackground();

                        MyCanvas.DrawPaint(GradientBackgroundPaint10);
                        Drawfifth(MyCanvas);
                        break;

                    default:
                        break;
                }
                // The snapshot is taken inside the surface's using block, before the surface is
                // disposed.
                using var snapshot = surface.Snapshot();
                var saveImage = snapshot.Encode();
                SaveWallpaper(saveImage, SaveName);
            }
        }

        /// <summary>
        /// Draws corner circles and a pair of glasses sized to the canvas. Scale is Height / 12, so
        /// a 1080-high canvas gives lens radius 90 and half-scale 45, with lens centers 135 to
        /// either side of the middle. Pupils then have radius 15 and highlights radius 3. The
        /// center's Y is random between a quarter and a half of Height.
        /// </summary>
        private void Drawfifth(SKCanvas myCanvas)
        {
            int glasses_scale = Height / 12;
            int glasses_half = glasses_scale / 2;
            Position canvas_center = new Position(Width / 2, RandomValues.RandInt(Height / 4, Height / 2));
            SKPaint SolidBrushForGradientStroke = Paints.SolidBrushStroke;
            SKPaint GlassesFillBrushPaint = PaintOne;
            SKPaint GradientBrushFirstEye = Paints.LenearGradientBrushStroke(Width, Height);
            // Both gradient rims share this one random width; the bridge stroke is made one unit
            // wider.
            GradientBrushFirstEye.StrokeWidth = RandomValues.RandInt(4, 9);
            SKPaint GradientBrushSecondEye = Paints.LenearGradientBrushStroke2(Width, Height);
            GradientBrushSecondEye.StrokeWidth = GradientBrushFirstEye.StrokeWidth;
            SKPaint ArcStrokePaint = Paints.SolidBrushStroke;
            ArcStrokePaint.StrokeCap = SKStrokeCap.Round;
            ArcStrokePaint.StrokeWidth = GradientBrushSecondEye.StrokeWidth + 1.0f;
            SKPaint ArcEllipsePaint = PaintFour;
            // Half-size of each temple dot: a bridge width of 7 gives 12, which makes a 24-by-24
            // circle.
            int narrow_point = (int)ArcStrokePaint.StrokeWidth + 5;

            // Two large circles cover the top-left corner. The second is shifted by a random
            // amount and drawn through RePaintWithAlpha with an alpha derived from a random float.
            myCanvas.DrawCircle(0, 0, Height / 2, PaintThree);
            myCanvas.DrawCircle(RandomValues.RandInt(5, Width / 10), RandomValues.RandInt(5, Width / 10), Height / 2, RePaintWithAlpha(PaintThree, Util.ConvertFloatToAlpha(RandomValues.RandFloat())));
            // The bottom-right corner gets the same pair of circles, using PaintFour and random
            // radii.
            myCanvas.DrawCircle(Width, Height, RandomValues.RandInt(Height / 4, Height / 2), PaintFour);
            myCanvas.DrawCircle(RandomValues.RandInt(Width - Width / 10, Width), RandomValues.RandInt(Height - Width / 10, Height), RandomValues.RandInt(Height / 4, Height / 2), RePaintWithAlpha(PaintFour, Util.ConvertFloatToAlpha(RandomValues.RandFloat())));

            SKPath MyArc = new SKPath();

            // The bridge oval runs from the inner rim of one lens to that of the other (center ±
            // glasses_half) and is about three quarters as tall as it is wide. Starting at -2
            // degrees and sweeping -178 traces its upper half, which forms an arch between the
            // lenses.
            MyArc.AddArc(new SKRect(canvas_center.X - glasses_half, canvas_center.Y - (glasses_half - glasses_half / 4), canvas_center.X + glasses_half, canvas_center.Y + (glasses_half - glasses_half / 4)), -2, -178);

            myCanvas.DrawPath(MyArc, ArcStrokePaint);

            // On an even random draw, dots are placed at each lens's outer edge, center ±
            // (glasses_half + 2 * glasses_scale). The lens fill drawn afterwards covers their
            // inner halves.
            if (RandomValues.RandInt(3, 36) % 2 == 0)
            {
                ArcEllipsePaint.IsStroke = false;
                myCanvas.DrawOval(new SKRect(canvas_center.X - (glasses_half + 2 * glasses_scale) - narrow_point, canvas_center.Y - narrow_point, canvas_center.X - (glasses_half + 2 * glasses_scale) + narrow_point, canvas_center.Y + narrow_point), ArcEllipsePaint);
                myCanvas.DrawOval(new SKRect(canvas_center.X + (glasses_half + 2 * glasses_scale) - narrow_point, canvas_center.Y - narrow_point, canvas_center.X + (glasses_half + 2 * glasses_scale) + narrow_point, canvas_center.Y + narrow_point), ArcEllipsePaint);
            }

            // The fill comes before the outline, and both come after the bridge and dots. The fill
            // therefore hides the parts of those shapes that lie inside the lenses, and the
            // gradient rims stay on top.
            myCanvas.DrawCircle(canvas_center.X - (glasses_scale + glasses_half), canvas_center.Y, glasses_scale, GlassesFillBrushPaint);
            myCanvas.DrawCircle(canvas_center.X + (glasses_scale + glasses_half), canvas_center.Y, glasses_scale, GlassesFillBrushPaint);
            myCanvas.DrawCircle(canvas_center.X - (glasses_scale + glasses_half), canvas_center.Y, glasses_scale, GradientBrushFirstEye);
            myCanvas.DrawCircle(canvas_center.X + (glasses_scale + glasses_half), canvas_center.Y, glasses_scale, GradientBrushSecondEye);

            SKPaint WhiteEllipsePaint = new SKPaint
            {
                Color = new SKColor(255, 255, 255),
                IsStroke = false,
                IsAntialias = true
            };

            SKPaint BlackEllipsePaint = new SKPaint
            {
                Color = new SKColor(0, 0, 0),
                IsStroke = false,
                IsAntialias = true
            };
            // The pupil offset stays 0, which centers the pupils, unless the first draw is even.
            // In that case it takes a magnitude from 10 up to glasses_half and is randomly
            // negated. offset2 is either offset or its negation, so the pupils shift along one of
            // the two diagonals.
            int offset = 0;
            int offset2;
            int glasses_fillsmall = glasses_half / 3;
            if (RandomValues.RandInt(5, 40) % 2 == 0)
            {
                offset = RandomValues.RandInt(10, glasses_half);
                if (RandomValues.RandInt(53, 140) % 2 == 0)
                {
                    offset = 0 - offset;
                }
            }

            if (RandomValues.RandInt(15, 140) % 2 != 0)
            {
                offset2 = 0 - offset;
            }
            else
            {
                offset2 = offset;
            }

            // Both eyes use the same offsets, so they look the same way. The black pupils come
            // first, then a white highlight at the same center with a quarter of the pupil radius.
            myCanvas.DrawCircle(canvas_center.X - (glasses_scale + glasses_half) + offset, canvas_center.Y + offset2, glasses_fillsmall, BlackEllipsePaint);
            myCanvas.DrawCircle(canvas_center.X + (glasses_scale + glasses_half) + offset, canvas_center.Y + offset2, glasses_fillsmall, BlackEllipsePaint);
            myCanvas.DrawCircle(canvas_center.X - (glasses_scale + glasses_half) + offset, canvas_center.Y + offset2, glasses_fillsmall / 4, WhiteEllipsePaint);
            myCanvas.DrawCircle(canvas_center.X + (glasses_scale + glasses_half) + offset, canvas_center.Y + offset2, glasses_fillsmall / 4, WhiteEllipsePaint);

        }

        /// <summary>
        /// Uses the same frame geometry as DrawGlassesSolid, but the lens rims take the two
        /// linear-gradient strokes, and the bridge and temple dots use PaintThree. Returns scale
        /// 80, half-scale 40 and the random center for DrawEye.
        /// </summary>
        private void DrawGlassesGradient(SKCanvas myCanvas, SKPaint backgroundPaint, out int scale, out int halfscale, out Position canvasCenter)
        {
            scale = 80;

            halfscale = scale / 2;

            canvasCenter = new Position(Width / 2, RandomValues.RandInt(Height / 4, Height / 2));

            SKPaint SolidBrushForGradientStroke = Paints.SolidBrushStroke;

            SKPaint GradientBrushFirstEye = Paints.LenearGradientBrushStroke(Width, Height);

            GradientBrushFirstEye.StrokeWidth = RandomValues.RandInt(4, 9);

            SKPaint GradientBrushSecondEye = Paints.LenearGradientBrushStroke2(Width, Height);

            GradientBrushSecondEye.StrokeWidth = GradientBrushFirstEye.StrokeWidth;

            // IsStroke is set to true here because the dot branch below switches PaintThree to
            // fill.
            PaintThree.IsStroke = true;

            PaintThree.StrokeCap = SKStrokeCap.Round;

            PaintThree.StrokeWidth = GradientBrushSecondEye.StrokeWidth + 1.0f;

            int narrowing_point = (int)PaintThree.StrokeWidth + 5;

            SKPath MyArc = new SKPath();

            MyArc.AddArc(new SKRect(canvasCenter.X - halfscale, canvasCenter.Y - (halfscale - halfscale / 4), canvasCenter.X + halfscale, canvasCenter.Y + (halfscale - halfscale / 4)), -2, -178);

            myCanvas.DrawPath(MyArc, PaintThree);

            if (RandomValues.RandInt(3, 36) % 2 == 0)
            {
                PaintThree.IsStroke = false;
                myCanvas.DrawOval(new SKRect(canvasCenter.X - (halfscale + 2 * scale) - narrowing_point, canvasCenter.Y - narrowing_point, canvasCenter.X - (halfscale + 2 * scale) + narrowing_point, canvasCenter.Y + narrowing_point), PaintThree);
                myCanvas.DrawOval(new SKRect(canvasCenter.X + (halfscale + 2 * scale) - narrowing_point, canvasCenter.Y - narrowing_point, canvasCenter.X + (halfscale + 2 * scale) + narrowing_point, canvasCenter.Y + narrowing_point), PaintThree);
            }

            // With scale 80 the lens centers are X ± 120 with radius 80. The rims therefore meet
            // the bridge ends at X ± 40, and their outer edges lie at X ± 200, where the temple
            // dots sit.
            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale), canvasCenter.Y, scale, backgroundPaint);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale), canvasCenter.Y, scale, backgroundPaint);
            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale), canvasCenter.Y, scale, GradientBrushFirstEye);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale), canvasCenter.Y, scale, GradientBrushSecondEye);
        }

        /// <summary>
        /// Draws the frame in solid paints. PaintThree outlines the lenses with a random width, and
        /// PaintFour, one unit wider with round caps, draws the bridge arch and the optional temple
        /// dots. The lens interiors are refilled with backgroundPaint, and scale, half-scale and
        /// the random center are returned for DrawEye.
        /// </summary>
        private void DrawGlassesSolid(SKCanvas myCanvas, SKPaint backgroundPaint, out int scale, out int halfscale, out Position canvasCenter)
        {
            scale = 80;

            halfscale = scale / 2;

            canvasCenter = new Position(Width / 2, RandomValues.RandInt(Height / 4, Height / 2));

            PaintThree.IsStroke = true;

            PaintThree.StrokeWidth = RandomValues.RandInt(4, 9);

            PaintFour.IsStroke = true;

            PaintFour.StrokeCap = SKStrokeCap.Round;

            PaintFour.StrokeWidth = PaintThree.StrokeWidth + 1.0f;

            // For example, a random width of 6 makes PaintFour 7 wide and narrowing_point 12,
            // which gives dots 24 pixels across.
            int narrowing_point = (int)PaintFour.StrokeWidth + 5;

            SKPath MyArc = new SKPath();

            // The bridge rectangle spans X ± 40 and Y ± 30 (40 - 40 / 4), and only its upper half
            // is stroked.
            MyArc.AddArc(new SKRect(canvasCenter.X - halfscale, canvasCenter.Y - (halfscale - halfscale / 4), canvasCenter.X + halfscale, canvasCenter.Y + (halfscale - halfscale / 4)), -2, -178);

            myCanvas.DrawPath(MyArc, PaintFour);

            if (RandomValues.RandInt(3, 36) % 2 == 0)
            {
                // Switching PaintFour to fill here is why the method sets IsStroke back to true at
                // its start.
                PaintFour.IsStroke = false;
                myCanvas.DrawOval(new SKRect(canvasCenter.X - (halfscale + 2 * scale) - narrowing_point, canvasCenter.Y - narrowing_point, canvasCenter.X - (halfscale + 2 * scale) + narrowing_point, canvasCenter.Y + narrowing_point), PaintFour);
                myCanvas.DrawOval(new SKRect(canvasCenter.X + (halfscale + 2 * scale) - narrowing_point, canvasCenter.Y - narrowing_point, canvasCenter.X + (halfscale + 2 * scale) + narrowing_point, canvasCenter.Y + narrowing_point), PaintFour);
            }

            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale), canvasCenter.Y, scale, backgroundPaint);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale), canvasCenter.Y, scale, backgroundPaint);
            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale), canvasCenter.Y, scale, PaintThree);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale), canvasCenter.Y, scale, PaintThree);
        }

        /// <summary>
        /// Draws a black pupil with a white highlight in each lens, using the frame's scale,
        /// half-scale and center. The paints are created fresh on each call. With half-scale 40 the
        /// pupil radius is 13 and the highlight radius is 3. Each offset stays within 40 per axis,
        /// so a pupil's far edge lies at most about 40√2 + 13 ≈ 70 from its lens center, inside the
        /// radius-80 rim.
        /// </summary>
        private static void DrawEye(SKCanvas myCanvas, int scale, int halfscale, Position canvasCenter)
        {
            SKPaint WhiteEllipsePaint = new SKPaint
            {
                Color = new SKColor(255, 255, 255),
                IsStroke = false,
                IsAntialias = true
            };

            SKPaint BlackEllipsePaint = new SKPaint
            {
                Color = new SKColor(0, 0, 0),
                IsStroke = false,
                IsAntialias = true
            };
            int offset = 0;
            int offset2;
            int glasses_fillsmall = halfscale / 3;
            if (RandomValues.RandInt(5, 40) % 2 == 0)
            {
                offset = RandomValues.RandInt(10, halfscale);
                if (RandomValues.RandInt(53, 140) % 2 == 0)
                {
                    offset = 0 - offset;
                }
            }

            // offset2 either mirrors or copies offset. When offset is 0 both values are 0, and the
            // pupils stay centered.
            if (RandomValues.RandInt(15, 140) % 2 != 0)
            {
                offset2 = 0 - offset;
            }
            else
            {
                offset2 = offset;
            }

            // The pupil centers are the lens centers, X ± (scale + halfscale), shifted by the two
            // offsets.
            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale) + offset, canvasCenter.Y + offset2, glasses_fillsmall, BlackEllipsePaint);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale) + offset, canvasCenter.Y + offset2, glasses_fillsmall, BlackEllipsePaint);
            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale) + offset, canvasCenter.Y + offset2, glasses_fillsmall / 4, WhiteEllipsePaint);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale) + offset, canvasCenter.Y + offset2, glasses_fillsmall / 4, WhiteEllipsePaint);
        }
    }
}
