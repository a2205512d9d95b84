/*
 * Renders a wallpaper of rounded shapes, each built from a circle and a rectangle filled with the
 * same paint, and saves it. The constructor builds the paints and runs Create. Create computes two
 * rectangles from the Points helpers, fills the canvas with PaintOne, may flip the canvas by 180
 * degrees, and draws one of ten layouts chosen by Type. Canvas translations between the shape
 * groups shift later draws, and because each Translate adds to the current matrix, the offsets
 * accumulate. A shadow circle goes beneath each group before its fill, and paints a layout skips
 * are reported through PaintNotUsed before the snapshot is saved under SaveName.
 */
namespace Syravo.Backdrop
{
    using SkiaSharp;
    using Syravo.Auxiliary;
    using Syravo.Core;

    public class MaterialEuShaped : WallpaperCreator, IWallpaperCreator
    {
        /// <summary>
        /// ContructPaints is called before Create, which draws with PaintOne, PaintTwo and
        /// PaintThree. An instance renders and saves its wallpaper during construction.
        /// </summary>
        public MaterialEuShaped(WallpaperOptions options) :
            base(options)
        {
            this.ContructPaints();
            this.Create();
        }

        public void Create()
        {
            // The surface lives only inside this block, so every draw plus the snapshot and save
            // have to happen here.
            using (SKSurface generatedWallpaperSurface = SKSurface.Create(this.SurfaceInfo))
            {
                SKCanvas generatedWallpaperCanvas = generatedWallpaperSurface.Canvas;

                // One shadow paint is reused for every shadow circle in the chosen layout.
                var shadow = MaterialPaints.ShadowPaint(RandomValues.RandInt(8, 20));

                var randomStart = RandomValues.RandInt(1, 99) % 2 == 0 ? Points.CenterLeftPoint(this.Width, this.Height) : Points.CenterRightPoint(this.Width, this.Height);

                var triangle = new SKPath();
                triangle.MoveTo(randomStart);
                triangle.LineTo(Points.BottomRightPoint(this.Width, this.Height));
                triangle.LineTo(Points.BottomLeftPoint(this.Width, this.Height));

                 // rect takes its left and top from CenterLeftPoint, its right from
                 // CenterRightPoint's X and its bottom from BottomRightPoint's Y. Filled with the
                 // same paint as the circle around CenterPoint, the two read as one shape.
                 var rect = new SKRect(
                       Points.CenterLeftPoint(this.Width, this.Height).X,
                       Points.CenterLeftPoint(this.Width, this.Height).Y,
                       Points.CenterRightPoint(this.Width, this.Height).X,
                       Points.BottomRightPoint(this.Width, this.Height).Y
                       );

                // topBottomRect is built the same way from the bottom quadric points and
                // BottomRightPoint's Y. It pairs with the circle around BottomQuadricCenterPoint.
                var topBottomRect = new SKRect(
                      Points.BottomQuadricLeftPoint(this.Width, this.Height).X,
                      Points.BottomQuadricLeftPoint(this.Width, this.Height).Y,
                      Points.BottomQuadricRightPoint(this.Width, this.Height).X,
                      Points.BottomRightPoint(this.Width, this.Height).Y
                      );

                // The background is filled before the optional flip. DrawPaint covers every pixel,
                // so the flip would not change it anyway.
                generatedWallpaperCanvas.DrawPaint(this.PaintOne);

                // An even draw sets a 180-degree flip that maps (x, y) to (Width − x, Height − y).
                // Translations issued afterwards act in the flipped frame, so a positive x shift
                // then moves shapes left in the saved image.
                if (RandomValues.RandInt(2, 33) % 2 == 0)
                {
                    generatedWallpaperCanvas.Translate(this.Width, this.Height);
                    generatedWallpaperCanvas.RotateDegrees(180f);
                }

                switch (this.Type)
                {
                    case 1:
                        // The shadow goes first, then the rectangle and circle in PaintTwo. The
                        // circle radius is Width / 2, for example 540 when Width is 1080.
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(rect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);

                        this.PaintNotUsed(PaintTypes.PaintThree);
                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 2:
                        // This is the same three-step group as Type 1, but around
                        // BottomQuadricCenterPoint with topBottomRect.
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(topBottomRect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);

                        this.PaintNotUsed(PaintTypes.PaintThree);
                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 3:
                        // The +Width / 2 shift applies only to the first group. It is undone
                        // before the second group, which is filled with PaintThree.
                        generatedWallpaperCanvas.Translate(this.Width / 2, 0);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(rect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);
                        generatedWallpaperCanvas.Translate(-(this.Width / 2), 0);

                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(topBottomRect, this.PaintThree);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintThree);

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 4:
                        // The bottom group's shadow is drawn before the shift, and its fills come
                        // after the shift is undone, so shadow and fill line up. The shifted
                        // center group sits between them in the stacking order.
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.Translate(this.Width / 2, 0);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(rect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);
                        generatedWallpaperCanvas.Translate(-(this.Width / 2), 0);
                        generatedWallpaperCanvas.DrawRect(topBottomRect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);

                        this.PaintNotUsed(PaintTypes.PaintThree);
                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 5:
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(rect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);
                        // The shift is not undone between groups, so the bottom group is drawn
                        // offset by Width / 2 from the center group.
                        generatedWallpaperCanvas.Translate(this.Width / 2, 0);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(topBottomRect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);
                        generatedWallpaperCanvas.Translate(this.Width / 2, 0);

                        this.PaintNotUsed(PaintTypes.PaintThree);
                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 6:
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(rect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);

                        // The offset (Width / 3, Height / 5) applies only to the second group, for
                        // example (360, 384) on a 1080 by 1920 canvas.
                        generatedWallpaperCanvas.Translate(this.Width / 3, this.Height / 5);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(topBottomRect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);

                        this.PaintNotUsed(PaintTypes.PaintThree);
                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 7:
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(rect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);

                        generatedWallpaperCanvas.Translate(this.Width / 3, this.Height / 5);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        // This matches Type 6, except the shifted group uses PaintOne, the
                        // background paint. Where it lies over the background, only its shadow
                        // marks its edge.
                        generatedWallpaperCanvas.DrawRect(topBottomRect, this.PaintOne);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintOne);

                        this.PaintNotUsed(PaintTypes.PaintThree);
                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 8:
                        // The offsets accumulate here. The first group is shifted by −Width / 2,
                        // and the second Translate brings the net offset to (0, Height / 10) for
                        // the PaintThree group, for example 192 when Height is 1920.
                        generatedWallpaperCanvas.Translate(-(this.Width / 2), 0);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(rect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);
                        generatedWallpaperCanvas.Translate(this.Width / 2, this.Height / 10);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(topBottomRect, this.PaintThree);
                        generatedWallpaperCanvas.DrawCircle(Points.BottomQuadricCenterPoint(this.Width, this.Height).X, Points.BottomQuadricCenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintThree);

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 9:
                        // changeValue insets a second circle on the first, with radius Width / 2 −
                        // changeValue. For Width 1080 and changeValue 40 that is 540 − 40 = 500,
                        // which leaves a ring of PaintTwo around PaintThree.
                        int changeValue = RandomValues.RandInt(30, 50);

                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(rect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);

                        if (RandomValues.RandInt() % 2 == 0)
                        {
                            generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, (this.Width / 2) - changeValue, this.PaintThree);
                        }
                        else
                        {
                            generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, (this.Width / 2) - changeValue, this.PaintThree);
                        }

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 10:
                        // changeValue is assigned without var because its declaration in case 9 is
                        // in scope across the whole switch block.
                        changeValue = RandomValues.RandInt(30, 50);

                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, shadow);
                        generatedWallpaperCanvas.DrawRect(rect, this.PaintTwo);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, this.Width / 2, this.PaintTwo);

                        // The inset circle is painted black first and then with a shade of
                        // PaintTwo at the same radius. Wherever the shade lets color through,
                        // black shows beneath rather than PaintTwo.
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, (this.Width / 2) - changeValue, Paints.BlackPaint);
                        generatedWallpaperCanvas.DrawCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, (this.Width / 2) - changeValue, MaterialPaints.CreatePaintShade(this.PaintTwo.Color, (byte)RandomValues.RandInt(6, 12)));

                        // clipCircle repeats the inset circle's geometry. Inside Save and Restore
                        // it clips the EffectFactory paint to that circle with antialiasing, and
                        // Restore puts the clip back to the state saved by Save.
                        var clipCircle = new SKPath();
                        clipCircle.AddCircle(Points.CenterPoint(this.Width, this.Height).X, Points.CenterPoint(this.Width, this.Height).Y, (this.Width / 2) - changeValue);
                        generatedWallpaperCanvas.Save();
                        generatedWallpaperCanvas.ClipPath(clipCircle, SKClipOperation.Intersect, true);
                        generatedWallpaperCanvas.DrawPath(clipCircle, EffectFactory.MakeEffect());
                        generatedWallpaperCanvas.Restore();

                        this.PaintNotUsed(PaintTypes.PaintThree);
                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                }

                // The snapshot captures the finished canvas, and its encoded bytes are saved under
                // SaveName.
                using var snapshot = generatedWallpaperSurface.Snapshot();
                this.SaveWallpaper(snapshot.Encode(), this.SaveName);
            }
        }
    }
}
