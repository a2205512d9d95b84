/*
 * Renders a wallpaper of overlapping triangular panels with drop shadows and saves it. The
 * constructor builds the paints and then runs Create, which builds three paths from the Points
 * helpers and may flip the canvas by 180 degrees. It then fills the canvas with PaintOne and draws
 * the panels in the stacking order chosen by Type, before snapshotting and saving under SaveName.
 * Each panel is drawn with the shared shadow paint before its fill, so the shadow lies beneath it.
 * Paints a layout does not draw with are reported through PaintNotUsed.
 */
namespace Syravo.Backdrop
{
    using SkiaSharp;
    using Syravo.Auxiliary;
    using Syravo.Core;

    public class MaterialAmShaped : WallpaperCreator, IWallpaperCreator
    {
        /// <summary>
        /// ContructPaints is called ahead of Create, which draws with PaintOne through PaintFour.
        /// Constructing an instance is enough to render and save one wallpaper.
        /// </summary>
        public MaterialAmShaped(WallpaperOptions options) :
            base(options)
        {
            this.ContructPaints();
            this.Create();
        }

        public void Create()
        {
            using (SKSurface generatedWallpaperSurface = SKSurface.Create(this.SurfaceInfo))
            {
                SKCanvas generatedWallpaperCanvas = generatedWallpaperSurface.Canvas;

                // One shadow paint serves every panel in this run. The using declarations dispose
                // it and the three paths when the surface block ends.
                using var shadow = MaterialPaints.ShadowPaint(RandomValues.RandInt(8, 20));

                // Each path is a single contour of straight segments between points from the
                // Points helpers for the current Width and Height. The two four-point paths use
                // the same helpers with Left and Right swapped.
                using var triangleTopOnRightSide = new SKPath();
                triangleTopOnRightSide.MoveTo(Points.TopQuadricLeftPoint(this.Width, this.Height));
                triangleTopOnRightSide.LineTo(Points.BottomQuadricRightPoint(this.Width, this.Height));
                triangleTopOnRightSide.LineTo(Points.BottomRightPoint(this.Width, this.Height));
                triangleTopOnRightSide.LineTo(Points.BottomLeftPoint(this.Width, this.Height));

                using var triangleTopOnLeftSide = new SKPath();
                triangleTopOnLeftSide.MoveTo(Points.TopQuadricRightPoint(this.Width, this.Height));
                triangleTopOnLeftSide.LineTo(Points.BottomQuadricLeftPoint(this.Width, this.Height));
                triangleTopOnLeftSide.LineTo(Points.BottomLeftPoint(this.Width, this.Height));
                triangleTopOnLeftSide.LineTo(Points.BottomRightPoint(this.Width, this.Height));

                // The third path has three points: CenterRightPoint followed by the two bottom
                // corner helpers.
                using var triangleBottomOnRightSide = new SKPath();
                triangleBottomOnRightSide.MoveTo(Points.CenterRightPoint(this.Width, this.Height));
                triangleBottomOnRightSide.LineTo(Points.BottomLeftPoint(this.Width, this.Height));
                triangleBottomOnRightSide.LineTo(Points.BottomRightPoint(this.Width, this.Height));

                // An even draw flips the design. Translate followed by RotateDegrees(180) maps
                // each drawn point (x, y) to (Width − x, Height − y), so (0, Height) lands at
                // (Width, 0). It is set before any drawing, so every path below is flipped.
                if (RandomValues.RandInt(2, 33) % 2 == 0)
                {
                    generatedWallpaperCanvas.Translate(this.Width, this.Height);
                    generatedWallpaperCanvas.RotateDegrees(180f);
                }

                // DrawPaint fills the whole canvas, so the flip does not change the background.
                generatedWallpaperCanvas.DrawPaint(this.PaintOne);

                switch (this.Type)
                {
                    // Cases 1 to 3 use the same paints and differ only in stacking order. A path
                    // drawn later covers earlier ones where they overlap, shadows included.
                    case 1:
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, this.PaintTwo);

                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, this.PaintThree);

                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, this.PaintFour);
                        break;
                    case 2:
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, this.PaintThree);

                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, this.PaintTwo);

                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, this.PaintFour);
                        break;
                    case 3:
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, this.PaintTwo);

                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, this.PaintFour);

                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, this.PaintThree);
                        break;
                    case 4:
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, this.PaintTwo);

                        // lastPaint is either PaintThree or a shade of its color. C# scopes it to
                        // the whole switch block, so later cases assign it without var.
                        var lastPaint = RandomValues.RandInt(3, 8) % 2 == 0 ? this.PaintThree : MaterialPaints.CreatePaintShade(this.PaintThree.Color, 10);
                        // Both shadows go down before either fill, so the top-right fill covers
                        // the bottom panel's shadow where they overlap. The bottom panel is filled
                        // last, with PaintThree.
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, lastPaint);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, this.PaintThree);

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 5:
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, shadow);
                        // The top-left panel uses PaintOne, the background paint, so its edge
                        // shows only through the shadow drawn under it.
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, this.PaintOne);

                        lastPaint = RandomValues.RandInt(3, 8) % 2 == 0 ? this.PaintTwo : MaterialPaints.CreatePaintShade(this.PaintTwo.Color, 10);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, lastPaint);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, this.PaintTwo);

                        this.PaintNotUsed(PaintTypes.PaintThree);
                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 6:
                        // A full-canvas rectangle with the EffectFactory paint covers the PaintOne
                        // background. Under the 180-degree flip the rectangle maps onto itself, so
                        // it covers the same area either way.
                        generatedWallpaperCanvas.DrawRect(new SKRect(0, 0, this.Width, this.Height), EffectFactory.MakeEffect());

                        lastPaint = RandomValues.RandInt(3, 8) % 2 == 0 ? this.PaintTwo : MaterialPaints.CreatePaintShade(this.PaintTwo.Color, 10);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, this.PaintTwo);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, lastPaint);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, this.PaintThree);

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 7:
                        lastPaint = RandomValues.RandInt(3, 8) % 2 == 0 ? this.PaintOne : MaterialPaints.CreatePaintShade(this.PaintOne.Color, 10);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, this.PaintOne);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, lastPaint);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, this.PaintTwo);

                        this.PaintNotUsed(PaintTypes.PaintThree);
                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 8:
                        generatedWallpaperCanvas.DrawRect(new SKRect(0, 0, this.Width, this.Height), EffectFactory.MakeEffect());

                        lastPaint = RandomValues.RandInt(3, 8) % 2 == 0 ? this.PaintTwo : MaterialPaints.CreatePaintShade(this.PaintTwo.Color, 20);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnRightSide, this.PaintTwo);
                        generatedWallpaperCanvas.DrawPath(triangleTopOnLeftSide, lastPaint);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, shadow);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, this.PaintOne);

                        // Save and Restore bracket an antialiased intersect clip to the bottom
                        // panel, so the extra effect layer lands only inside it. Restore returns
                        // the canvas to the state saved by Save, which still holds any flip.
                        generatedWallpaperCanvas.Save();
                        generatedWallpaperCanvas.ClipPath(triangleBottomOnRightSide, SKClipOperation.Intersect, true);
                        generatedWallpaperCanvas.DrawPath(triangleBottomOnRightSide, EffectFactory.MakeEffect());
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
