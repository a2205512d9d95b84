/*
 * Renders and saves one wallpaper made of up to three overlapping polygons over a full PaintOne
 * fill. The polygons are a house-like pentagon (background), a slanted quadrilateral running to a
 * top corner (crazy), and a sloped quadrilateral (gothic). The constructor builds the paints and
 * renders at once, so constructing the object is enough to produce the saved image. Random choices
 * set which side the shapes are built from and whether the canvas is turned 180°. Type chooses one
 * of ten layerings, and each layer is drawn with the shared shadow paint first and then its
 * colour. Paints a layering leaves out are passed to PaintNotUsed.
 */
using SkiaSharp;



namespace Syravo.Backdrop
{
    public class MaterialHousy : WallpaperCreator, IWallpaperCreator
    {
        public MaterialHousy(WallpaperOptions options) : base(options)
        {
            // Must run before Create, which reads PaintOne to PaintFour.
            ContructPaints();
            Create();
        }

        public void Create()
        {
            using var surface = SKSurface.Create(SurfaceInfo);

            var canvas = surface.Canvas;

            canvas.Clear();

            using SKPaint shadow = MaterialPaints.ShadowPaint(RandomValues.RandInt(8, 20));
            // Half of the extra width that Scale adds; for example, Width 1000 and Scale 1.2 give
            // a margin of 100. When Scale is 1, margin is 0 and every shifted point equals its
            // base point.
            float margin = ((Width * Scale) - Width) / 2f;

            using SKPath background = new SKPath();
            using SKPath crazy = new SKPath();
            using SKPath gothic = new SKPath();

            // An even value builds the shapes starting from the bottom-left corner; an odd one
            // builds the mirror image starting from the bottom-right.
            if (RandomValues.RandInt() % 2 == 0)
            {
                // Pentagon: bottom-left, shifted centre-left, shifted top apex, shifted
                // centre-right, bottom-right. Filling closes it back along the bottom edge.
                background.MoveTo(Points.BottomLeftPoint(Width, Height));

                background.LineTo(Points.CreateNewPointScreen(Points.CenterLeftPoint(Width, Height),
                    margin, MovePointTowards.Height, PointMoveDircetion.Forward));

                background.LineTo(Points.CreateNewPointScreen(Points.TopQuadricCenterPoint(Width, Height),
                        margin, MovePointTowards.Height, PointMoveDircetion.Forward));

                background.LineTo(Points.CreateNewPointScreen(Points.CenterRightPoint(Width, Height),
                    margin, MovePointTowards.Height, PointMoveDircetion.Forward));

                background.LineTo(Points.BottomRightPoint(Width, Height));

                // crazy

                crazy.MoveTo(Points.BottomLeftPoint(Width, Height));

                // crazy rises from the bottom-left through the centre-left to the opposite top
                // corner, so it covers the diagonal half above the pentagon.
                crazy.LineTo(Points.CenterLeftPoint(Width, Height));

                crazy.LineTo(Points.TopRightPoint(Width, Height));

                crazy.LineTo(Points.BottomRightPoint(Width, Height));

                // gothic

                gothic.MoveTo(Points.BottomLeftPoint(Width, Height));

                // The gothic left side is shifted forward by twice the margin and its right side
                // backward by one margin, which tilts its top edge.
                gothic.LineTo(Points.CreateNewPointScreen(Points.CenterLeftPoint(Width, Height),
                    margin * 2f, MovePointTowards.Height, PointMoveDircetion.Forward));

                gothic.LineTo(Points.CreateNewPointScreen(Points.CenterRightPoint(Width, Height),
                    margin, MovePointTowards.Height, PointMoveDircetion.Backward));

                gothic.LineTo(Points.BottomRightPoint(Width, Height));
            }
            else
            {
                background.MoveTo(Points.BottomRightPoint(Width, Height));

                background.LineTo(Points.CreateNewPointScreen(Points.CenterRightPoint(Width, Height),
                    margin, MovePointTowards.Height, PointMoveDircetion.Forward));

                background.LineTo(Points.CreateNewPointScreen(Points.TopQuadricCenterPoint(Width, Height),
                margin, MovePointTowards.Height, PointMoveDircetion.Forward));

                background.LineTo(Points.CreateNewPointScreen(Points.CenterLeftPoint(Width, Height),
                    margin, MovePointTowards.Height, PointMoveDircetion.Forward));

                background.LineTo(Points.BottomLeftPoint(Width, Height));

                // crazy

                crazy.MoveTo(Points.BottomRightPoint(Width, Height));

                crazy.LineTo(Points.CenterRightPoint(Width, Height));

                // TopLeftPoint is a property without size arguments, unlike the other corner
                // helpers.
                crazy.LineTo(Points.TopLeftPoint);

                crazy.LineTo(Points.BottomLeftPoint(Width, Height));

                // gothic

                gothic.MoveTo(Points.BottomRightPoint(Width, Height));

                gothic.LineTo(Points.CreateNewPointScreen(Points.CenterRightPoint(Width, Height),
                    margin * 2f, MovePointTowards.Height, PointMoveDircetion.Forward));

                gothic.LineTo(Points.CreateNewPointScreen(Points.CenterLeftPoint(Width, Height),
                    margin, MovePointTowards.Height, PointMoveDircetion.Backward));

                gothic.LineTo(Points.BottomLeftPoint(Width, Height));
            }

            // on top

            canvas.DrawPaint(PaintOne);

            // for mirroring

            if ((RandomValues.RandInt(2, 33) % 2 == 0))
            {
                // Translating by (Width, Height) and then rotating 180° maps (x,y) to (Width-x,
                // Height-y), so every later path is turned upside down inside the same frame.
                canvas.Translate(Width, Height);
                canvas.RotateDegrees(180);
            }

            // A Type outside 1..10 draws no shapes and calls no PaintNotUsed, leaving only the
            // PaintOne fill.
            switch (Type)
            {
                case 1:
                    canvas.DrawPath(background, shadow);
                    canvas.DrawPath(background, PaintTwo);

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 2:
                    canvas.DrawPath(background, shadow);
                    canvas.DrawPath(background, PaintTwo);

                    canvas.Save();
                    // A Difference clip removes the pentagon's interior, so only what the effect
                    // paint renders outside the outline stays visible. Restore then drops the clip
                    // before the next step.
                    canvas.ClipPath(background, SKClipOperation.Difference, true);
                        canvas.DrawPath(background, EffectFactory.MakeEffect());
                    canvas.Restore();

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 3:
                    canvas.DrawPath(crazy, shadow);
                    canvas.DrawPath(crazy, PaintTwo);

                    canvas.DrawPath(background, shadow);
                    canvas.DrawPath(background, PaintThree);

                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 4:
                    canvas.DrawPath(crazy, shadow);
                    canvas.DrawPath(crazy, PaintTwo);

                    canvas.DrawPath(background, shadow);
                    canvas.DrawPath(background, PaintOne);

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 5:
                    canvas.DrawPath(crazy, shadow);
                    canvas.DrawPath(crazy, PaintTwo);

                    canvas.DrawPath(gothic, shadow);
                    canvas.DrawPath(gothic, PaintThree);

                    canvas.DrawPath(background, shadow);
                    canvas.DrawPath(background, PaintOne);

                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 6:
                    canvas.DrawPath(crazy, shadow);
                    canvas.DrawPath(crazy, PaintTwo);

                    canvas.DrawPath(gothic, shadow);
                    // In case 6, gothic reuses PaintTwo and sets it apart from crazy only through
                    // its shadow.
                    canvas.DrawPath(gothic, PaintTwo);

                    canvas.DrawPath(background, shadow);
                    canvas.DrawPath(background, PaintOne);

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 7:
                    canvas.DrawPath(crazy, shadow);
                    canvas.DrawPath(crazy, PaintTwo);

                    // A black fill goes under the path, and a shade of PaintTwo built from a
                    // random byte in 10..15 is drawn over it.
                    canvas.DrawPath(background, Paints.BlackPaint);
                    canvas.DrawPath(background, MaterialPaints.CreatePaintShade(
                        PaintTwo.Color, (byte)RandomValues.RandInt(10, 15)));

                    canvas.Save();
                    canvas.ClipPath(background, SKClipOperation.Difference, true);
                        canvas.DrawPath(background, EffectFactory.MakeEffect());
                    canvas.Restore();

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 8:
                    canvas.DrawPath(crazy, Paints.BlackPaint);
                    canvas.DrawPath(crazy, MaterialPaints.CreatePaintShade(
                        PaintOne.Color, (byte)RandomValues.RandInt(10, 15)));

                    canvas.DrawPath(background, shadow);
                    canvas.DrawPath(background, PaintTwo);

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 9:
                    canvas.DrawPath(crazy, Paints.BlackPaint);
                    canvas.DrawPath(crazy, MaterialPaints.CreatePaintShade(
                        PaintOne.Color, (byte)RandomValues.RandInt(10, 15)));

                    canvas.Save();
                    canvas.ClipPath(crazy, SKClipOperation.Difference, true);
                        canvas.DrawPath(crazy, EffectFactory.MakeEffect());
                    canvas.Restore();

                    canvas.DrawPath(background, shadow);
                    canvas.DrawPath(background, PaintTwo);

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 10:
                    canvas.DrawPath(crazy, shadow);
                    // crazy gets a shade from a wider byte range (20..35) than gothic (10..15),
                    // and the pentagon is drawn last without a shadow.
                    canvas.DrawPath(crazy, MaterialPaints.CreatePaintShade(
                        PaintTwo.Color, (byte)RandomValues.RandInt(20, 35)));

                    canvas.DrawPath(gothic, Paints.BlackPaint);
                    canvas.DrawPath(gothic, MaterialPaints.CreatePaintShade(
                        PaintTwo.Color, (byte)RandomValues.RandInt(10, 15)));

                    canvas.DrawPath(background, PaintTwo);

                    canvas.Save();
                    canvas.ClipPath(background, SKClipOperation.Difference, true);
                        canvas.DrawPath(background, EffectFactory.MakeEffect());
                    canvas.Restore();

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;
            }

            // Save

                using var snapshot = surface.Snapshot();
                // The snapshot is encoded with Skia's default format and handed to SaveWallpaper
                // under SaveName.
                SaveWallpaper(snapshot.Encode(), SaveName);
        }
    }
}
