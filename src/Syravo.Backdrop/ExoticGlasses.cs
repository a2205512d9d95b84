using SkiaSharp;

namespace Syravo.Backdrop
{
    public class ExoticGlasses : WallpaperCreator, IWallpaperCreator
    {
        public ExoticGlasses(WallpaperOptions options) : base(options)
        {
            ContructPaints();
            Create();
        }

        public void Create()
        {
            using (var MyMemoryStream = SKSurface.Create(SurfaceInfo))
            {
                SKCanvas MyCanvas = MyMemoryStream.Canvas;

                MyCanvas.Clear();

                switch (Type)
                {
                    case 1:
                        var SolidBackgroundPaintOne = CreateSolidBackground();

                        MyCanvas.DrawPaint(SolidBackgroundPaintOne);
                        DrawGlassesSolid(MyCanvas, SolidBackgroundPaintOne, out int SolidBackgroundPaintOneScale, out int SolidBackgroundPaintOneHalfscale, out Position SolidBackgroundPaintOneCanvasCenter);
                        break;

                    case 2:
                        var GradientBackgroundPaintOne = CreateGradientBackground();

                        MyCanvas.DrawPaint(GradientBackgroundPaintOne);
                        DrawGlassesSolid(MyCanvas, GradientBackgroundPaintOne, out int GradientBackgroundPaintOneScale, out int GradientBackgroundPaintOneHalfscale, out Position GradientBackgroundPaintOneCanvasCenter);
                        break;

                    case 3:
                        var SolidBackgroundPaintOne3 = CreateSolidBackground();

                        MyCanvas.DrawPaint(SolidBackgroundPaintOne3);
                        DrawGlassesSolid(MyCanvas, SolidBackgroundPaintOne3, out int SolidBackgroundPaintOneScale3, out int SolidBackgroundPaintOneHalfscale3, out Position SolidBackgroundPaintOneCanvasCenter3);
                        DrawEye(MyCanvas, SolidBackgroundPaintOneScale3, SolidBackgroundPaintOneHalfscale3, SolidBackgroundPaintOneCanvasCenter3);
                        break;

                    case 4:
                        var GradientBackgroundPaintOne4 = CreateGradientBackground();

                        MyCanvas.DrawPaint(GradientBackgroundPaintOne4);
                        DrawGlassesSolid(MyCanvas, GradientBackgroundPaintOne4, out int GradientBackgroundPaintOneScale4, out int GradientBackgroundPaintOneHalfscale4, out Position GradientBackgroundPaintOneCanvasCenter4);
                        DrawEye(MyCanvas, GradientBackgroundPaintOneScale4, GradientBackgroundPaintOneHalfscale4, GradientBackgroundPaintOneCanvasCenter4);
                        break;

                    case 5:
                        var Paint8 = CreateSolidBackground();

                        MyCanvas.DrawPaint(Paint8);
                        DrawGlassesGradient(MyCanvas, Paint8, out int ScaleOne, out int HalfscaleOne, out Position CanvasCenterOne);
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;

                    case 6:
                        var Paint10 = CreateGradientBackground();

                        MyCanvas.DrawPaint(Paint10);
                        DrawGlassesGradient(MyCanvas, Paint10, out int ScaleTwo, out int HalfscaleTwo, out Position CanvasCenterTwo);
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;

                    case 7:
                        var Paint11 = CreateSolidBackground();

                        MyCanvas.DrawPaint(Paint11);
                        DrawGlassesGradient(MyCanvas, Paint11, out int ScaleThree, out int HalfscaleThree, out Position CanvasCenterThree);
                        DrawEye(MyCanvas, ScaleThree, HalfscaleThree, CanvasCenterThree);
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;

                    case 8:
                        var Paint12 = CreateGradientBackground();

                        MyCanvas.DrawPaint(Paint12);
                        DrawGlassesGradient(MyCanvas, Paint12, out int ScaleFour, out int HalfscaleFour, out Position CanvasCenterFour);
                        DrawEye(MyCanvas, ScaleFour, HalfscaleFour, CanvasCenterFour);
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;

                    case 9:
                        var SolidBackgroundPaint14 = CreateSolidBackground();

                        MyCanvas.DrawPaint(SolidBackgroundPaint14);
                        Drawfifth(MyCanvas);
                        break;

                    case 10:
                        var GradientBackgroundPaint15 = CreateGradientBackground();

                        MyCanvas.DrawPaint(GradientBackgroundPaint15);
                        Drawfifth(MyCanvas);
                        break;

                    default:
                        break;
                }
                var saveImage = MyMemoryStream.Snapshot().Encode();
                SaveWallpaper(saveImage, SaveName);
            }
        }

        private void Drawfifth(SKCanvas myCanvas)
        {
            int glasses_scale = Height / 12;
            int glasses_half = glasses_scale / 2;
            Position canvas_center = new Position(Width / 2, RandomValues.RandInt(Height / 4, Height / 2));
            SKPaint SolidBrushForGradientStroke = Paints.SolidBrushStroke;
            SKPaint GlassesFillBrushPaint7 = PaintOne;
            SKPaint GradientBrushPaintOneFirstEye = Paints.LenearGradientBrushStroke(Width, Height);
            GradientBrushPaintOneFirstEye.StrokeWidth = RandomValues.RandInt(4, 9);
            SKPaint GradientBrushPaintOneSecondEye = Paints.LenearGradientBrushStroke2(Width, Height);
            GradientBrushPaintOneSecondEye.StrokeWidth = GradientBrushPaintOneFirstEye.StrokeWidth;
            SKPaint PaintSevenForEveryLittleThing = Paints.SolidBrushStroke;
            PaintSevenForEveryLittleThing.StrokeCap = SKStrokeCap.Round;
            PaintSevenForEveryLittleThing.StrokeWidth = GradientBrushPaintOneSecondEye.StrokeWidth + 1.0f;
            SKPaint ArcEllipseColorWhite = PaintFour;
            int narrow_point = (int)PaintSevenForEveryLittleThing.StrokeWidth + 5;

            myCanvas.DrawCircle(0, 0, Height / 2, PaintThree);
            myCanvas.DrawCircle(RandomValues.RandInt(5, Width / 10), RandomValues.RandInt(5, Width / 10), Height / 2, RePaintWithAlpha(PaintThree, Util.ConvertFloatToAlpha(RandomValues.RandFloat())));
            myCanvas.DrawCircle(Width, Height, RandomValues.RandInt(Height / 4, Height / 2), PaintFour);
            myCanvas.DrawCircle(RandomValues.RandInt(Width - Width / 10, Width), RandomValues.RandInt(Height - Width / 10, Height), RandomValues.RandInt(Height / 4, Height / 2), RePaintWithAlpha(PaintFour, Util.ConvertFloatToAlpha(RandomValues.RandFloat())));

            SKPath MyArc = new SKPath();

            MyArc.AddArc(new SKRect(canvas_center.X - glasses_half, canvas_center.Y - (glasses_half - glasses_half / 4), canvas_center.X + glasses_half, canvas_center.Y + (glasses_half - glasses_half / 4)), -2, -178);

            myCanvas.DrawPath(MyArc, PaintSevenForEveryLittleThing);

            if (RandomValues.RandInt(3, 36) % 2 == 0)
            {
                ArcEllipseColorWhite.IsStroke = false;
                myCanvas.DrawOval(new SKRect(canvas_center.X - (glasses_half + 2 * glasses_scale) - narrow_point, canvas_center.Y - narrow_point, canvas_center.X - (glasses_half + 2 * glasses_scale) + narrow_point, canvas_center.Y + narrow_point), ArcEllipseColorWhite);
                myCanvas.DrawOval(new SKRect(canvas_center.X + (glasses_half + 2 * glasses_scale) - narrow_point, canvas_center.Y - narrow_point, canvas_center.X + (glasses_half + 2 * glasses_scale) + narrow_point, canvas_center.Y + narrow_point), ArcEllipseColorWhite);
            }

            myCanvas.DrawCircle(canvas_center.X - (glasses_scale + glasses_half), canvas_center.Y, glasses_scale, GlassesFillBrushPaint7);
            myCanvas.DrawCircle(canvas_center.X + (glasses_scale + glasses_half), canvas_center.Y, glasses_scale, GlassesFillBrushPaint7);
            myCanvas.DrawCircle(canvas_center.X - (glasses_scale + glasses_half), canvas_center.Y, glasses_scale, GradientBrushPaintOneFirstEye);
            myCanvas.DrawCircle(canvas_center.X + (glasses_scale + glasses_half), canvas_center.Y, glasses_scale, GradientBrushPaintOneSecondEye);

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

            myCanvas.DrawCircle(canvas_center.X - (glasses_scale + glasses_half) + offset, canvas_center.Y + offset2, glasses_fillsmall, BlackEllipsePaint);
            myCanvas.DrawCircle(canvas_center.X + (glasses_scale + glasses_half) + offset, canvas_center.Y + offset2, glasses_fillsmall, BlackEllipsePaint);
            myCanvas.DrawCircle(canvas_center.X - (glasses_scale + glasses_half) + offset, canvas_center.Y + offset2, glasses_fillsmall / 4, WhiteEllipsePaint);
            myCanvas.DrawCircle(canvas_center.X + (glasses_scale + glasses_half) + offset, canvas_center.Y + offset2, glasses_fillsmall / 4, WhiteEllipsePaint);

        }

        private void DrawGlassesGradient(SKCanvas myCanvas, SKPaint backgroundPaint, out int scale, out int halfscale, out Position canvasCenter)
        {
            scale = 80;

            halfscale = scale / 2;

            canvasCenter = new Position(Width / 2, RandomValues.RandInt(Height / 4, Height / 2));

            SKPaint SolidBrushForGradientStroke = Paints.SolidBrushStroke;

            SKPaint GradientBrushPaintOneFirstEye = Paints.LenearGradientBrushStroke(Width, Height);

            GradientBrushPaintOneFirstEye.StrokeWidth = RandomValues.RandInt(4, 9);

            SKPaint GradientBrushPaintOneSecondEye = Paints.LenearGradientBrushStroke2(Width, Height);

            GradientBrushPaintOneSecondEye.StrokeWidth = GradientBrushPaintOneFirstEye.StrokeWidth;

            PaintThree.IsStroke = true;

            PaintThree.StrokeCap = SKStrokeCap.Round;

            PaintThree.StrokeWidth = GradientBrushPaintOneSecondEye.StrokeWidth + 1.0f;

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

            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale), canvasCenter.Y, scale, backgroundPaint);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale), canvasCenter.Y, scale, backgroundPaint);
            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale), canvasCenter.Y, scale, GradientBrushPaintOneFirstEye);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale), canvasCenter.Y, scale, GradientBrushPaintOneSecondEye);
        }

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

            int narrowing_point = (int)PaintFour.StrokeWidth + 5;

            SKPath MyArc = new SKPath();

            MyArc.AddArc(new SKRect(canvasCenter.X - halfscale, canvasCenter.Y - (halfscale - halfscale / 4), canvasCenter.X + halfscale, canvasCenter.Y + (halfscale - halfscale / 4)), -2, -178);

            myCanvas.DrawPath(MyArc, PaintFour);

            if (RandomValues.RandInt(3, 36) % 2 == 0)
            {
                PaintFour.IsStroke = false;
                myCanvas.DrawOval(new SKRect(canvasCenter.X - (halfscale + 2 * scale) - narrowing_point, canvasCenter.Y - narrowing_point, canvasCenter.X - (halfscale + 2 * scale) + narrowing_point, canvasCenter.Y + narrowing_point), PaintFour);
                myCanvas.DrawOval(new SKRect(canvasCenter.X + (halfscale + 2 * scale) - narrowing_point, canvasCenter.Y - narrowing_point, canvasCenter.X + (halfscale + 2 * scale) + narrowing_point, canvasCenter.Y + narrowing_point), PaintFour);
            }

            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale), canvasCenter.Y, scale, backgroundPaint);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale), canvasCenter.Y, scale, backgroundPaint);
            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale), canvasCenter.Y, scale, PaintThree);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale), canvasCenter.Y, scale, PaintThree);
        }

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

            if (RandomValues.RandInt(15, 140) % 2 != 0)
            {
                offset2 = 0 - offset;
            }
            else
            {
                offset2 = offset;
            }

            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale) + offset, canvasCenter.Y + offset2, glasses_fillsmall, BlackEllipsePaint);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale) + offset, canvasCenter.Y + offset2, glasses_fillsmall, BlackEllipsePaint);
            myCanvas.DrawCircle(canvasCenter.X - (scale + halfscale) + offset, canvasCenter.Y + offset2, glasses_fillsmall / 4, WhiteEllipsePaint);
            myCanvas.DrawCircle(canvasCenter.X + (scale + halfscale) + offset, canvasCenter.Y + offset2, glasses_fillsmall / 4, WhiteEllipsePaint);
        }
    }
}
