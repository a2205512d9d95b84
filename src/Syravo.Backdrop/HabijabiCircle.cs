/*
 * Renders one randomized wallpaper of circles with SkiaSharp and saves it. Constructing an
 * instance builds the inherited paints and then runs Create at once, so the constructor both draws
 * and writes the image. Create covers a surface with the background paint, then the inherited Type
 * selects one of five layouts: scattered circles with optional inner circles, concentric ring
 * sets, ring sets over optional dots, or dots alone. Every count, size, position, paint and branch
 * comes from RandomValues and Switcher, and the finished surface is snapshotted, encoded and
 * handed to SaveWallpaper under SaveName.
 */
using SkiaSharp;
using Syravo.Core;
using System;

namespace Syravo.Backdrop
{
    public class HabijabiCircle : WallpaperCreator, IWallpaperCreator
    {
        /// <summary>
        /// ContructPaints is called before Create because Create draws with the inherited Paints
        /// and PaintThree members; the constructor returns only once the wallpaper has been saved.
        /// </summary>
        public HabijabiCircle(WallpaperOptions options) : base(options)
        {
            ContructPaints();

            Create();
        }

        public void Create()
        {
            using var surface = SKSurface.Create(SurfaceInfo);
            var canvas = surface.Canvas;
            canvas.Clear();

            // The background paint covers the whole cleared canvas, so every shape below is drawn
            // over it.
            var backgroundPaint = CreateBackgroundPaint();
            canvas.DrawPaint(backgroundPaint);

            // A Type outside 1 to 5 matches no case, so only the background is drawn, and it is
            // still saved.
            switch (Type)
            {
                case 1:
                    var count1 = RandomValues.RandInt(5, 11);
                    for (var i = 0; i < count1; i++)
                    {
                        // The nested conditional resolves left to right, and a later Switcher runs
                        // only when the earlier ones returned true. A false first call gives
                        // SolidBrushFill through RePaintWithAlpha(40, 160). True then false gives
                        // PaintThree through that call. True, true, false gives a PaintThree
                        // stroke. Three trues then false strokes a translucent SolidBrushFill.
                        // Four trues strokes plain SolidBrushFill.
                        var paint = (
                            Switcher() ? Switcher() ? Switcher() ? Switcher() ? RePaintWithStroke(Paints.SolidBrushFill, unit * ScaleUp(RandomValues.RandInt(2, 8)))
                            : RePaintWithStroke(RePaintWithAlpha(Paints.SolidBrushFill, 30, 120), unit * ScaleUp(RandomValues.RandInt(2, 8)))
                            : RePaintWithStroke(PaintThree, unit * ScaleUp(RandomValues.RandInt(2, 8))) : RePaintWithAlpha(PaintThree, 40, 160) : RePaintWithAlpha(Paints.SolidBrushFill, 40, 160)
                            );
                        // The radius bounds here are fixed, unlike cases 2 to 4, whose bounds come
                        // from Width.
                        var size = unit * ScaleUp(RandomValues.RandInt(10, 40));
                        var position = RandomValues.RanPosition(Width,Height);

                        canvas.DrawCircle(position.X,position.Y, size,paint);

                        // An optional second circle shares the center at three quarters of the
                        // radius, so 40 becomes 40 - 10 = 30. It uses either the same paint or a
                        // CreatePaintShade of its color.
                        if (Switcher())
                        {
                            canvas.DrawCircle(position.X, position.Y, size - size / 4, (Switcher() ? paint : MaterialPaints.CreatePaintShade(paint.Color, (byte)RandomValues.RandInt(40, 60))));
                        }
                    }

                    // Every case ends by passing PaintFour to PaintNotUsed; none of them draws
                    // with it.
                    PaintNotUsed(PaintTypes.PaintFour);
                    break;
                case 2:
                    var count2 = RandomValues.RandInt(2, 5);
                    for (var i = 0; i < count2; i++)
                    {
                        var paint = (
                            Switcher() ? Switcher() ? Switcher() ? Switcher() ? RePaintWithStroke(Paints.SolidBrushFill, unit * ScaleUp(RandomValues.RandInt(2, 8)))
                            : RePaintWithStroke(RePaintWithAlpha(Paints.SolidBrushFill, 30, 80), unit * ScaleUp(RandomValues.RandInt(2, 8)))
                            : RePaintWithStroke(PaintThree, unit * ScaleUp(RandomValues.RandInt(2, 8))) : RePaintWithAlpha(PaintThree, 40, 80) : RePaintWithAlpha(Paints.SolidBrushFill, 40, 80)
                            );
                        // These bounds follow canvas width: with Width 1200 the draw falls between
                        // 150 and 200, before ScaleUp and unit apply.
                        var size = unit * ScaleUp(RandomValues.RandInt(Width / 8, Width / 6));
                        var position = RandomValues.RanPosition(Width, Height);

                        // Each pass draws at the current radius, then shrinks it by size / steps.
                        // Size 100 with 4 steps gives radii 100, 75, 50 and 25, so the last ring
                        // keeps one step of radius rather than reaching zero.
                        var steps = RandomValues.RandInt(4, 11);
                        var step = size / steps;
                        for (var j = 0; j < steps; j++)
                        {
                            canvas.DrawCircle(position.X, position.Y, size, paint);
                            size -= step;
                        }
                    }

                    PaintNotUsed(PaintTypes.PaintFour);
                    break;
                case 3:
                    {
                        // When Switcher returns true, 50 small dots are drawn first, so the ring
                        // sets after them sit on top.
                        if (Switcher())
                        {
                            for (var i = 0; i < 50; i++)
                            {
                                var position = RandomValues.RanPosition(Width, Height);
                                var circlePaint = RePaintWithAlpha(Switcher() ? PaintThree : Paints.SolidBrushFill, 50, 200);

                                canvas.DrawCircle(position.X, position.Y, unit * ScaleUp(RandomValues.RandInt(1, 4)), circlePaint);
                            }
                        }
                        var count = RandomValues.RandInt(2, 5);
                        for (var i = 0; i < count; i++)
                        {
                            var paint = (
                            Switcher() ? Switcher() ? Switcher() ? Switcher() ? RePaintWithStroke(Paints.SolidBrushFill, unit * ScaleUp(RandomValues.RandInt(2, 8)))
                            : RePaintWithStroke(RePaintWithAlpha(Paints.SolidBrushFill, 30, 80), unit * ScaleUp(RandomValues.RandInt(2, 8)))
                            : RePaintWithStroke(PaintThree, unit * ScaleUp(RandomValues.RandInt(2, 8))) : RePaintWithAlpha(PaintThree, 40, 80) : RePaintWithAlpha(Paints.SolidBrushFill, 40, 80)
                            );
                            // Ring sets here use Width / 12 to Width / 10, smaller than the Width
                            // / 8 to Width / 6 of case 2.
                            var size = unit * ScaleUp(RandomValues.RandInt(Width / 12, Width / 10));
                            var position = RandomValues.RanPosition(Width, Height);

                            var steps = RandomValues.RandInt(4, 11);
                            var step = size / steps;
                            for (var j = 0; j < steps; j++)
                            {
                                canvas.DrawCircle(position.X, position.Y, size, paint);
                                size -= step;
                            }
                        }

                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    }
                case 4:
                    {
                        if (Switcher())
                        {
                            for (var i = 0; i < 50; i++)
                            {
                                var position = RandomValues.RanPosition(Width, Height);
                                var circlePaint = RePaintWithAlpha(Switcher() ? PaintThree : Paints.SolidBrushFill, 50, 200);

                                canvas.DrawCircle(position.X, position.Y, unit * ScaleUp(RandomValues.RandInt(1, 4)), circlePaint);
                            }
                        }
                        var count = RandomValues.RandInt(2, 5);
                        for (var i = 0; i < count; i++)
                        {
                            var paint = (
                            Switcher() ? Switcher() ? Switcher() ? Switcher() ? RePaintWithStroke(Paints.SolidBrushFill, unit * ScaleUp(RandomValues.RandInt(2, 8)))
                            : RePaintWithStroke(RePaintWithAlpha(Paints.SolidBrushFill, 30, 80), unit * ScaleUp(RandomValues.RandInt(2, 8)))
                            : RePaintWithStroke(PaintThree, unit * ScaleUp(RandomValues.RandInt(2, 8))) : RePaintWithAlpha(PaintThree, 40, 80) : RePaintWithAlpha(Paints.SolidBrushFill, 40, 80)
                            );
                            var size = unit * ScaleUp(RandomValues.RandInt(Width / 12, Width / 10));
                            var position = RandomValues.RanPosition(Width, Height);

                            var steps = RandomValues.RandInt(4, 11);
                            var step = size / steps;
                            for (var j = 0; j < steps; j++)
                            {
                                // Each ring picks its own paint: the set's paint, or a shade of
                                // its color built from RndByte(40, 80). One set can therefore mix
                                // shades.
                                canvas.DrawCircle(position.X, position.Y, size,
                                    Switcher() ? paint : MaterialPaints.CreatePaintShade(paint.Color, RandomValues.RndByte(40, 80)));
                                size -= step;
                            }
                        }

                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    }
                case 5:
                    {
                        // Case 5 always draws its 50 dots, with radii from a 2 to 8 draw, and
                        // draws no ring sets.
                        for (var i = 0; i < 50; i++)
                        {
                            var position = RandomValues.RanPosition(Width, Height);
                            var circlePaint = RePaintWithAlpha(Switcher() ? Paints.SolidBrushFill : PaintThree, 50, 200);

                            canvas.DrawCircle(position.X, position.Y, unit * ScaleUp(RandomValues.RandInt(2, 8)), circlePaint);
                        }

                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    }
            }

            // The snapshot captures everything drawn so far. Encode with no arguments uses
            // SkiaSharp's default PNG encoding before SaveWallpaper writes the bytes under
            // SaveName.
            using var snapshot = surface.Snapshot();
            SaveWallpaper(snapshot.Encode(), SaveName);
        }
    }
}
