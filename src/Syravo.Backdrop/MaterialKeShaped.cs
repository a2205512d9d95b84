/*
 * Renders and saves a wallpaper of two shapes over a full PaintOne fill. One is a triangle from a
 * point at the middle of the left or right edge down to both bottom corners. The other is a
 * triangle from that point, shifted by the margin, up to both top corners. The two meet near the
 * chosen edge and open toward the other side. Type 1..5 decides the paints, the draw order and any
 * effect overlay. The constructor renders at once.
 */
using SkiaSharp;


using System.Runtime.InteropServices;

namespace Syravo.Backdrop
{
    public class MaterialKeShaped : WallpaperCreator, IWallpaperCreator
    {
        public MaterialKeShaped(WallpaperOptions options) : base(options)
        {
            ContructPaints();
            // Paints must exist before Create reads them.
            Create();
        }

        public void Create()
        {
            using var surface = SKSurface.Create(SurfaceInfo);

            var canvas = surface.Canvas;

            _ = RandomValues.RandInt(2, 10);

            canvas.Clear();

            // on top

            canvas.DrawPaint(PaintOne);

            // shadow paint

            SKPaint shadow = MaterialPaints.ShadowPaint(RandomValues.RandInt(8, 20));

            // An even value anchors both shapes on the left edge, and an odd value on the right.
            SKPoint randomStart = RandomValues.RandInt(1, 99) % 2 == 0
                ? Points.CenterLeftPoint(Width, Height)
                : Points.CenterRightPoint(Width, Height);

            SKPath triangle_like = new SKPath();

            triangle_like.MoveTo(randomStart);
            triangle_like.LineTo(Points.BottomRightPoint(Width, Height));
            triangle_like.LineTo(Points.BottomLeftPoint(Width, Height));

            // Half of the extra width that Scale adds; it is 0 when Scale is 1.
            var margin = (Width * Scale - Width) / 2f;

            SKPath rectangle_shape = new SKPath();

            // The upper shape starts at the anchor moved by the margin, so its tip sits apart from
            // the lower triangle's tip unless Scale is 1.
            rectangle_shape.MoveTo(Points.CreateNewPointScreen(randomStart, margin, MovePointTowards.Height, PointMoveDircetion.Forward));
            rectangle_shape.LineTo(Points.TopRightPoint(Width, Height));
            rectangle_shape.LineTo(Points.TopLeftPoint);

            switch (Type)
            {
                case 1:
                    // The upper shape is drawn first, so the lower triangle and its shadow land on
                    // top of it. Case 2 reverses this order.
                    canvas.DrawPath(rectangle_shape, shadow);
                    canvas.DrawPath(rectangle_shape, PaintTwo);

                    canvas.DrawPath(triangle_like, shadow);
                    canvas.DrawPath(triangle_like, PaintThree);

                    // not used

                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 2:
                    canvas.DrawPath(triangle_like, shadow);
                    canvas.DrawPath(triangle_like, PaintThree);

                    canvas.DrawPath(rectangle_shape, shadow);
                    canvas.DrawPath(rectangle_shape, PaintTwo);

                    // not used

                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 3:
                    canvas.DrawPath(triangle_like, shadow);
                    canvas.DrawPath(triangle_like, PaintTwo);

                    canvas.DrawPath(rectangle_shape, shadow);
                    canvas.DrawPath(rectangle_shape, PaintTwo);

                    // not used

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 4:
                    // The effect covers the whole canvas before the shapes, so it remains visible
                    // only where neither shape is drawn over it.
                    SKPaint effectPaint = EffectFactory.MakeEffect();

                    canvas.DrawRect(new SKRect(0, 0, Width, Height), effectPaint);

                    canvas.DrawPath(triangle_like, shadow);
                    canvas.DrawPath(triangle_like, PaintTwo);

                    canvas.DrawPath(rectangle_shape, shadow);
                    canvas.DrawPath(rectangle_shape, PaintTwo);

                    PaintNotUsed(PaintTypes.PaintThree);
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;

                case 5:
                    canvas.DrawPath(triangle_like, shadow);
                    canvas.DrawPath(triangle_like, PaintTwo);

                    canvas.Save();
                    // A Difference clip removes the triangle's interior for the effect draw.
                    // Restore drops it before the upper shape is drawn.
                    canvas.ClipPath(triangle_like, SKClipOperation.Difference, true);
                        canvas.DrawPath(triangle_like, EffectFactory.MakeEffect());
                    canvas.Restore();

                    canvas.DrawPath(rectangle_shape, shadow);
                    canvas.DrawPath(rectangle_shape, PaintThree);

                    canvas.Save();
                    canvas.ClipPath(rectangle_shape, SKClipOperation.Difference, true);
                        canvas.DrawPath(rectangle_shape, EffectFactory.MakeEffect());
                    canvas.Restore();

                    PaintNotUsed(PaintTypes.PaintFour);
                    // A Type outside 1..5 leaves only the PaintOne fill and calls no PaintNotUsed.
                    break;
            }

            // Save

                using var snapshot = surface.Snapshot();
                SaveWallpaper(snapshot.Encode(), SaveName);
        }
    }
}
