/*
 * Renders and saves a wallpaper of up to three stacked diagonal layers over a full PaintOne fill.
 * The layers are center, the largest, rising from one side's midpoint to the opposite top corner;
 * back, a quadrilateral between quarter points; and front, a low triangle along the bottom. Random
 * choices set which way the layers lean and whether the canvas is turned 180°. Type 1..5 then
 * picks the paints, which layers appear, and an optional tiled pattern. Layers are drawn center,
 * then back, then front, so each lies over the ones before it. The constructor renders at once.
 */
using SkiaSharp;



namespace Syravo.Backdrop
{
    public class MaterialStacked : WallpaperCreator, IWallpaperCreator
    {
        public MaterialStacked(WallpaperOptions options) : base(options)
        {
            ContructPaints();
            Create();
        }

        public void Create()
        {
            using var surface = SKSurface.Create(SurfaceInfo);

            var canvas = surface.Canvas;

            canvas.Clear();

            // on top

            canvas.DrawPaint(PaintOne);

            // shadow paint

            SKPaint shadow = MaterialPaints.ShadowPaint(RandomValues.RandInt(8, 20));

            SKPath front = new SKPath();
            SKPath back = new SKPath();
            SKPath center = new SKPath();

            // An even value makes the layers rise toward the right; an odd value builds the mirror
            // image rising toward the left.
            if (RandomValues.RandInt() % 2 == 0)
            {
                // front spans the whole bottom edge and peaks at the middle of one side, giving a
                // low triangle.
                front.MoveTo(Points.BottomLeftPoint(Width, Height));
                front.LineTo(Points.CenterRightPoint(Width, Height));
                front.LineTo(Points.BottomRightPoint(Width, Height));

                back.MoveTo(Points.BottomQuadricLeftPoint(Width, Height));
                back.LineTo(Points.TopQuadricRightPoint(Width, Height));
                back.LineTo(Points.BottomRightPoint(Width, Height));
                back.LineTo(Points.BottomLeftPoint(Width, Height));

                center.MoveTo(Points.CenterLeftPoint(Width, Height));
                center.LineTo(Points.TopRightPoint(Width, Height));
                center.LineTo(Points.BottomRightPoint(Width, Height));
                center.LineTo(Points.BottomLeftPoint(Width, Height));
            }
            else
            {
                front.MoveTo(Points.BottomLeftPoint(Width, Height));
                front.LineTo(Points.CenterLeftPoint(Width, Height));
                front.LineTo(Points.BottomRightPoint(Width, Height));

                back.MoveTo(Points.BottomQuadricRightPoint(Width, Height));
                back.LineTo(Points.TopQuadricLeftPoint(Width, Height));
                back.LineTo(Points.BottomLeftPoint(Width, Height));
                back.LineTo(Points.BottomRightPoint(Width, Height));

                center.MoveTo(Points.CenterRightPoint(Width, Height));
                center.LineTo(Points.TopLeftPoint);
                center.LineTo(Points.BottomLeftPoint(Width, Height));
                center.LineTo(Points.BottomRightPoint(Width, Height));
            }

            // for mirroring

            if ((RandomValues.RandInt(2, 33) % 2 == 0))
            {
                // Maps (x,y) to (Width-x, Height-y) for every later path, turning the layout
                // upside down; the PaintOne fill drawn earlier is not affected.
                canvas.Translate(Width, Height);
                canvas.RotateDegrees(180);
            }

            switch (Type)
            {
                case 1:
                    canvas.DrawPath(center, shadow);
                    // Type 1 is the only case that uses all four paints, so it calls no
                    // PaintNotUsed.
                    canvas.DrawPath(center, PaintTwo);

                    canvas.DrawPath(back, shadow);
                    canvas.DrawPath(back, PaintThree);

                    canvas.DrawPath(front, shadow);
                    canvas.DrawPath(front, PaintFour);
                    break;

                case 2:
                    canvas.DrawPath(center, shadow);
                    canvas.DrawPath(center, PaintThree);

                    // In case 2, back is drawn without a shadow.
                    canvas.DrawPath(back, PaintTwo);

                    canvas.DrawPath(front, shadow);
                    canvas.DrawPath(front, PaintFour);

                    break;

                case 3:
                    // Case 3 leaves back out entirely.
                    canvas.DrawPath(center, shadow);
                    canvas.DrawPath(center, PaintTwo);

                    canvas.DrawPath(front, shadow);
                    canvas.DrawPath(front, PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 4:
                    // SKMatrix

                    SKPath dotPath = new SKPath();
                    // A 5 px dot at the origin; the path effect repeats it.
                    dotPath.AddCircle(0, 0, 5f);

                    canvas.DrawPath(center, shadow);
                    canvas.DrawPath(center, PaintTwo);

                    canvas.Save();
                    // A Difference clip excludes center's interior from the patterned draw that
                    // follows, until Restore.
                    canvas.ClipPath(center, SKClipOperation.Difference, true);

                    // The 64× scale matrix places a copy of the dot on a 64 px lattice across the
                    // area of the path being drawn.
                    SKPathEffect effect = SKPathEffect.Create2DPath(SKMatrix.MakeScale(64, 64), dotPath);

                    SKPaint paint = new SKPaint
                    {
                        IsAntialias = true,
                        Color = ColorCreator.CreateColor().WithAlpha(RandomValues.RndByte(40, 80)),
                        PathEffect = effect
                    };

                    canvas.DrawPath(center, paint);
                    canvas.Restore();

                    canvas.DrawPath(front, shadow);
                    canvas.DrawPath(front, PaintThree);

                    PaintNotUsed(PaintTypes.PaintFour);

                    break;

                case 5:
                    SKPath curvePath = new SKPath();

                    // The contour starts at the implicit origin and curves through control (10,10)
                    // to (0,20), a small arc 20 px tall. The effect tiles it every 64 px.
                    curvePath.QuadTo(new SKPoint(10, 10), new SKPoint(0, 20));

                    canvas.DrawPath(center, shadow);
                    canvas.DrawPath(center, PaintTwo);

                    canvas.Save();
                    canvas.ClipPath(center, SKClipOperation.Difference, true);

                    SKPathEffect curveEffect = SKPathEffect.Create2DPath(SKMatrix.MakeScale(64, 64), curvePath);

                    SKPaint curvePaint = new SKPaint
                    {
                        IsAntialias = true,
                        Color = ColorCreator.CreateColor().WithAlpha(RandomValues.RndByte(100, 130)),
                        PathEffect = curveEffect,
                        IsStroke = true,
                        StrokeWidth = 3
                    };

                    canvas.DrawPath(center, curvePaint);
                    canvas.Restore();

                    canvas.DrawPath(front, shadow);
                    canvas.DrawPath(front, PaintThree);

                    PaintNotUsed(PaintTypes.PaintFour);
                    break;
            }

            // Save

                using var snapshot = surface.Snapshot();
                // Encodes the final surface and saves it under SaveName.
                SaveWallpaper(snapshot.Encode(), SaveName);
        }
    }
}
