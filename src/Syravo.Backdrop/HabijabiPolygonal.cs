/*
 * Renders one randomized wallpaper of polygons with SkiaSharp and saves it. Constructing an
 * instance builds the inherited paints, draws, and writes the image. A single vertex count is
 * drawn before the layout switch, and GeometryFactory.CreatePolygon turns that count, a size and a
 * center point into an SKPath. Each path is drawn with a randomly chosen paint. The five Type
 * layouts give scattered polygons with optional inner copies, concentric polygon sets, sets over
 * small squares, or scattered polygons alone. The surface is then snapshotted, encoded and passed
 * to SaveWallpaper.
 */
using SkiaSharp;
using Syravo.Core;
using System;

namespace Syravo.Backdrop
{
    public class HabijabiPolygonal : WallpaperCreator, IWallpaperCreator
    {
        /// <summary>
        /// Paints are constructed before Create because Create draws with the inherited Paints and
        /// PaintThree; construction finishes only after the image is saved.
        /// </summary>
        public HabijabiPolygonal(WallpaperOptions options) : base(options)
        {
            ContructPaints();

            Create();
        }

        public void Create()
        {
            using var surface = SKSurface.Create(SurfaceInfo);
            var canvas = surface.Canvas;
            canvas.Clear();

            var backgroundPaint = CreateBackgroundPaint();
            canvas.DrawPaint(backgroundPaint);
            // The count is chosen once, outside the switch, so every polygon in one wallpaper has
            // the same vertex count, including each concentric step and each scattered polygon of
            // case 5.
            var vertex = RandomValues.RandInt(5, 10);
            // A Type outside 1 to 5 matches no case, leaving only the background, which is still
            // saved.
            switch (Type)
            {
                case 1:
                    var count1 = RandomValues.RandInt(5, 11);
                    for (var i = 0; i < count1; i++)
                    {
                        // The nested conditional runs a later Switcher only after earlier ones
                        // returned true. False first gives translucent SolidBrushFill. True, false
                        // gives translucent PaintThree. True, true, false strokes PaintThree.
                        // Three trues then false strokes a translucent SolidBrushFill. Four trues
                        // strokes SolidBrushFill. In case 1 the stroke widths come from a 2 to 5
                        // draw.
                        var paint = (
                            Switcher() ? Switcher() ? Switcher() ? Switcher() ? RePaintWithStroke(Paints.SolidBrushFill, unit * ScaleUp(RandomValues.RandInt(2, 5)))
                            : RePaintWithStroke(RePaintWithAlpha(Paints.SolidBrushFill, 30, 120), unit * ScaleUp(RandomValues.RandInt(2, 5)))
                            : RePaintWithStroke(PaintThree, unit * ScaleUp(RandomValues.RandInt(2, 5))) : RePaintWithAlpha(PaintThree, 40, 160) : RePaintWithAlpha(Paints.SolidBrushFill, 40, 160)
                            );
                        // The size bounds here are fixed; cases 2 to 4 take theirs from Width
                        // instead.
                        var size = unit * ScaleUp(RandomValues.RandInt(10, 35));
                        var position = RandomValues.RanPoint(Width, Height);

                        // One path object serves both the outer polygon and the optional inner
                        // one, with CreatePolygon called on it again for the smaller size.
                        var path = new SKPath();

                        GeometryFactory.CreatePolygon(vertex, size, position, path);

                        canvas.DrawPath(path, paint);

                        // The optional inner polygon shares the center at three quarters of the
                        // size, so 40 becomes 40 - 40 / 4 = 30. It is drawn with the same paint or
                        // a shade of its color.
                        if (Switcher())
                        {
                            size -= size / 4;
                            GeometryFactory.CreatePolygon(vertex, size, position, path);

                            canvas.DrawPath(path, (Switcher() ? paint : MaterialPaints.CreatePaintShade(paint.Color, (byte)RandomValues.RandInt(40, 60))));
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
                        // The bounds follow canvas width: with Width 1200 the draw is between 100
                        // and 120, before ScaleUp and unit.
                        var size = unit * ScaleUp(RandomValues.RandInt(Width / 12, Width / 10));
                        var position = RandomValues.RanPoint(Width, Height);

                        // Each step draws at the current size, then shrinks it by size / steps.
                        // Size 100 with 4 steps gives 100, 75, 50 and 25, so the innermost polygon
                        // keeps one step of size.
                        var steps = RandomValues.RandInt(4, 11);
                        var step = size / steps;
                        for (var j = 0; j < steps; j++)
                        {
                            // A fresh SKPath is built for each step, so each concentric polygon is
                            // its own path.
                            var path = new SKPath();
                            GeometryFactory.CreatePolygon(vertex, size, position, path);

                            canvas.DrawPath(path, paint);
                            size -= step;
                        }
                    }

                    PaintNotUsed(PaintTypes.PaintFour);
                    break;
                case 3:
                    {
                        // Case 3 always scatters 50 small squares before its polygon sets; in case
                        // 4 Switcher decides. Each square is centered on its position with side
                        // size, so size 4 at (10, 10) spans 8 to 12 on both axes.
                        for (var i = 0; i < 50; i++)
                        {
                            var size = unit * ScaleUp(RandomValues.RandInt(1, 4));
                            var position = RandomValues.RanPosition(Width, Height);

                            canvas.DrawRect(new SKRect(position.X - size / 2, position.Y - size / 2, position.X + size / 2, position.Y + size / 2),
                                RePaintWithAlpha(Switcher() ? Paints.SolidBrushFill : PaintThree, 50, 200));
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
                            var position = RandomValues.RanPoint(Width, Height);

                            var steps = RandomValues.RandInt(4, 11);
                            var step = size / steps;
                            for (var j = 0; j < steps; j++)
                            {
                                var path = new SKPath();

                                GeometryFactory.CreatePolygon(vertex, size, position, path);
                                canvas.DrawPath(path, paint);
                                size -= step;
                            }
                        }

                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    }
                case 4:
                    {
                        // Here the 50 squares appear only when Switcher returns true; the polygon
                        // sets are drawn either way.
                        if (Switcher())
                        {
                            for (var i = 0; i < 50; i++)
                            {
                                var size = unit * ScaleUp(RandomValues.RandInt(1, 4));
                                var position = RandomValues.RanPosition(Width, Height);

                                canvas.DrawRect(new SKRect(position.X - size / 2, position.Y - size / 2, position.X + size / 2, position.Y + size / 2),
                                    RePaintWithAlpha(Switcher() ? Paints.SolidBrushFill : PaintThree, 50, 200));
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
                            var position = RandomValues.RanPoint(Width, Height);

                            var steps = RandomValues.RandInt(4, 11);
                            var step = size / steps;
                            for (var j = 0; j < steps; j++)
                            {
                                var path = new SKPath();

                                GeometryFactory.CreatePolygon(vertex, size, position, path);
                                // Each step picks its own paint: the set's paint or a shade of its
                                // color built from RndByte(40, 80).
                                canvas.DrawPath(path,
                                    Switcher() ? paint : MaterialPaints.CreatePaintShade(paint.Color, RandomValues.RndByte(40, 80)));
                                size -= step;
                            }
                        }

                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    }
                case 5:
                    {
                        // Case 5 draws only 50 scattered polygons, sized from a 3 to 11 draw, all
                        // with the shared vertex count.
                        for (var i = 0; i < 50; i++)
                        {
                            var size = unit * ScaleUp(RandomValues.RandInt(3, 11));
                            var position = RandomValues.RanPoint(Width, Height);

                            var path = new SKPath();

                            GeometryFactory.CreatePolygon(vertex, size, position, path);
                            canvas.DrawPath(path, RePaintWithAlpha(Switcher() ? Paints.SolidBrushFill : PaintThree, 50, 200));

                        }

                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    }
            }

            // The snapshot captures the finished canvas. Encode with no arguments uses SkiaSharp's
            // default PNG encoding before SaveWallpaper stores it under SaveName.
            using var snapshot = surface.Snapshot();
            SaveWallpaper(snapshot.Encode(), SaveName);
        }
    }
}
