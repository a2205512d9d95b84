/*
 * Renders one wallpaper with SkiaSharp and hands the encoded image to SaveWallpaper. The
 * constructor prepares the paints and then calls Create at once, so constructing an instance is
 * what produces the image. Create clears a surface, fills it with the background paint, may
 * scatter small circles, and then draws one of nine shape designs chosen by Type. Every design is
 * centred on Width/2 and rests on a baseline at half the height. Designs 1 to 6 share the same
 * optional steps: an outline, an offset white highlight, speckles and a background-coloured oval.
 * Several steps set stroke properties on the paints they use right before drawing, so the order of
 * the draws decides how each paint is configured when it is used.
 */
using SkiaSharp;
using static SkiaSharp.SKPathDirection;
using static SkiaSharp.SKStrokeCap;

namespace Syravo.Backdrop
{
    public class ExoticObjects : WallpaperCreator, IWallpaperCreator
    {
        /// <summary>
        /// Calls ContructPaints before Create because Create draws with PaintOne, PaintThree and
        /// PaintFour. Constructing the object therefore renders and saves a wallpaper in one step,
        /// with no separate call needed.
        /// </summary>
        public ExoticObjects(WallpaperOptions options) : base(options)
        {
            ContructPaints();
            Create();
        }

        /// <summary>
        /// Builds the whole image in one pass: background, optional circles, the design selected by
        /// Type, then snapshot, encode and save. Each optional part is gated by its own Switcher()
        /// call, made at the point that part is reached.
        /// </summary>
        public void Create()
        {
            // The surface comes from the inherited SurfaceInfo and is disposed when this block
            // ends, so the snapshot at the bottom has to be taken inside the block.
            using (var surface = SKSurface.Create(SurfaceInfo))
            {
                var canvas = surface.Canvas;

                // Clear() with no colour wipes to transparent. The DrawPaint that follows then
                // covers the whole canvas with the background paint.
                canvas.Clear();

                // Kept in a variable because designs 1 to 6 reuse this paint for ovals that
                // reproduce the background over part of a shape.
                var backgroundPaint = CreateBackgroundPaint();
                canvas.DrawPaint(backgroundPaint);

                // Baseline for every design: bodies rise from startY, and stems or holders hang
                // below it. For a height of 1080 it is 1080 - 540 = 540, the vertical middle.
                var startY = Height - (Height / 2);

                /*Circles*/
                if (Switcher())
                {
                    // Background circles appear only when the preceding Switcher() is true. Their
                    // count comes from RandInt(6, 13).
                    var circleCount = RandomValues.RandInt(6, 13);

                    for (int i = 0; i < circleCount; i++)
                    {
                        SKPaint paint;

                        // Three-way paint choice: the plain SolidBrushFill, the result of
                        // RePaintWithAlpha on it with 100 and 140, or RePaintWithAlpha on PaintOne
                        // with 140 and 190. The second Switcher is consulted only when the first
                        // one is false.
                        if (Switcher())
                            paint = Paints.SolidBrushFill;
                        else
                            if (Switcher()) paint = RePaintWithAlpha(Paints.SolidBrushFill, 100, 140);
                        else paint = RePaintWithAlpha(PaintOne, 140, 190);

                        // Centres are limited to the middle half of the width and to the band from
                        // a third of the height down to the baseline. For 1920×1080 that is x from
                        // 480 to 1440 and y from 360 to 540.
                        var position = RandomValues.RanPosition(Width / 4, Width - (Width / 4), Height / 3, startY);
                        // The radius is ScaleUp(4) or ScaleUp(8). It has no unit factor, unlike
                        // every design size below.
                        var radius = Switcher() ? ScaleUp(4) : ScaleUp(8);

                        canvas.DrawCircle(position.X, position.Y, radius, paint);
                    }
                }
                // Only values 1 to 9 draw a design. There is no default, so any other Type saves
                // just the background and the optional circles.
                switch (Type)
                {
                    // pear
                    case 1:
                        {
                            // r is the bottom width, rb the body height (r times Scale), and rt
                            // the top width, smaller than r by unit*ScaleUp(6). With r = 60 and
                            // Scale = 2, rb is 120, so the top edge sits 120 above the baseline.
                            var r = unit * ScaleUp(30);
                            var rb = r * Scale;
                            var rt = r - (unit * ScaleUp(6));

                            // Both anchors share the horizontal centre. Every coordinate in this
                            // case is an offset from one of these two points.
                            var bottom = new SKPoint(Width / 2, startY);
                            var top = new SKPoint(Width / 2, startY - rb);

                            // Outline: a bottom edge r wide on the baseline, then a right side
                            // slanting in to width rt, then a half-oval cap. The arc starts
                            // exactly at the current point, so ArcTo adds no joining segment. The
                            // path is left open, and filling closes it straight down from the
                            // top-left corner to the bottom-left.
                            var path = new SKPath();
                            path.MoveTo(bottom.X - r / 2, bottom.Y);
                            path.LineTo(bottom.X + r / 2, bottom.Y);
                            path.LineTo(top.X + rt / 2, top.Y);
                            // In Skia's y-down coordinates, a sweep of -180 from 0 degrees (the
                            // right end) passes through -90, the top of the oval, so the cap
                            // bulges upward. The oval is rt wide and rb/3 tall, giving a dome rb/6
                            // high: 20 for rb = 120.
                            path.ArcTo(new SKRect(top.X - rt / 2, top.Y - rb / 6,
                                           top.X + rt / 2, top.Y + rb / 6), 0, -180, false);
                            path.LineTo(top.X - rt / 2, top.Y);

                            // The stem is stroked before the body is filled, so the body covers
                            // the stem's upper round cap. It hangs rb/4 below the baseline with
                            // thickness r/4, which is 30 and 15 for rb = 120 and r = 60. The
                            // stroke settings are applied to the object PaintFour returns.
                            var line = PaintFour;
                            line.IsStroke = true;
                            line.StrokeCap = Round;
                            line.StrokeWidth = r / 4;
                            canvas.DrawLine(bottom.X, bottom.Y, bottom.X, bottom.Y + rb / 4, line);
                            canvas.DrawPath(path, PaintThree);

                            // Optional outline: the body path is stroked with round caps and joins
                            // at unit*ScaleUp(3..8). The paint is used as is or through
                            // RePaintWithAlpha(…, 100, 150). A stroke is centred on the path, so
                            // the border straddles the body's edge.
                            if (Switcher())
                            {
                                var shadow = Paints.SolidBrushFill;
                                shadow.IsStroke = true;
                                shadow.StrokeWidth = unit * ScaleUp(RandomValues.RandInt(3, 8));
                                shadow.StrokeCap = Round;
                                shadow.StrokeJoin = SKStrokeJoin.Round;

                                canvas.DrawPath(path, Switcher() ? shadow : RePaintWithAlpha(shadow, 100, 150));
                            }

                            // Optional highlight: the body path is redrawn in white, shifted right
                            // by unit*ScaleUp(1..4) and down by RandInt(0, 3) canvas units, with
                            // no unit factor on the vertical shift. Save/Restore keep the
                            // translation to this one draw. Without Restore, the speckles and oval
                            // below would be shifted too.
                            if (Switcher())
                            {
                                canvas.Save();
                                canvas.Translate(unit * ScaleUp(RandomValues.RandInt(1, 4)),
                                                 RandomValues.RandInt(0, 3));
                                canvas.DrawPath(path, RePaintWithAlpha(Paints.WhitePaint, 70, 110));
                                canvas.Restore();
                            }

                            // Optional speckles: RandInt(6, 12) circles of radius unit*ScaleUp(1),
                            // each drawn with its own RePaintWithAlpha(…, 180, 250) result. They
                            // are placed in the box that is rt wide and runs from the top edge
                            // down by rb. Because the bottom is wider than rt here, the dots stay
                            // in the central column.
                            if (Switcher())
                            {
                                var count = RandomValues.RandInt(6, 12);
                                var paint = Paints.SolidBrushFill;
                                for (int i = 0; i < count; i++)
                                {
                                    // The float bounds are cast to int, which truncates fractions,
                                    // before they are passed to RanPosition.
                                    var position = RandomValues.RanPosition(
                                        (int)(top.X - rt / 2), (int)(top.X + rt / 2),
                                        (int)top.Y, (int)(top.Y + rb));

                                    canvas.DrawCircle(position.X, position.Y, unit * ScaleUp(1),
                                                      RePaintWithAlpha(paint, 180, 250));
                                }

                            }

                            // Optional cut-out: DrawOval takes a centre and two radii. The oval is
                            // centred on the top-left corner, raised by r/2.4 (25 for r = 60),
                            // with radii r/2 and r/2 + unit*ScaleUp(2). It uses the same paint
                            // object that filled the canvas, so it redraws the background over the
                            // shape's upper-left corner.
                            if (Switcher())
                            {
                                canvas.DrawOval(top.X - rt / 2, top.Y - r / 2.4f, r / 2, r / 2 + unit * ScaleUp(2),
                                    backgroundPaint);
                            }

                        } break;
                    // double pear
                    case 2:
                        {
                            // Same body dimensions as the single design above. The code below
                            // repeats that body across a row.
                            var r = unit * ScaleUp(30);
                            var rb = r * Scale;
                            var rt = r - (unit * ScaleUp(6));

                            var bottom = new SKPoint(Width / 2, startY);
                            var top = new SKPoint(Width / 2, startY - rb);

                            // RandInt(2, 4) bodies are drawn. Exactly two bodies get the wider gap
                            // of unit*ScaleUp(20); any other count gets unit*ScaleUp(10).
                            var shapes = RandomValues.RandInt(2, 4);

                            var offset = shapes == 2 ? unit * ScaleUp(20) : unit * ScaleUp(10);
                            // Row width is the body widths plus the gaps between them. Shifting
                            // both anchors left by half of it minus r/2 centres the row. With r =
                            // 60, offset = 40 and two shapes: itemWidth is 160, the shift is 50,
                            // and the centres land at Width/2 - 50 and Width/2 + 50.
                            var itemWidth = r * shapes + offset * (shapes - 1);

                            top.X -= itemWidth / 2 - r / 2;
                            bottom.X -= itemWidth / 2 - r / 2;

                            // Each iteration rebuilds the path at the current anchors and repeats
                            // the stem, fill, outline, highlight, speckle and cut-out steps. Every
                            // step makes its own Switcher() checks, so bodies in one row can
                            // differ.
                            for (int i = 0; i < shapes; i++)
                            {
                                var path = new SKPath();
                                path.MoveTo(bottom.X - r / 2, bottom.Y);
                                path.LineTo(bottom.X + r / 2, bottom.Y);
                                path.LineTo(top.X + rt / 2, top.Y);
                                path.ArcTo(new SKRect(top.X - rt / 2, top.Y - rb / 6,
                                               top.X + rt / 2, top.Y + rb / 6), 0, -180, false);
                                path.LineTo(top.X - rt / 2, top.Y);

                                var line = PaintFour;
                                line.IsStroke = true;
                                line.StrokeCap = Round;
                                line.StrokeWidth = r / 4;

                                canvas.DrawLine(bottom.X, bottom.Y, bottom.X, bottom.Y + rb / 4, line);
                                canvas.DrawPath(path, PaintThree);

                                if (Switcher())
                                {
                                    var shadow = Paints.SolidBrushFill;
                                    shadow.IsStroke = true;
                                    shadow.StrokeWidth = unit * ScaleUp(RandomValues.RandInt(3, 8));
                                    shadow.StrokeCap = Round;
                                    shadow.StrokeJoin = SKStrokeJoin.Round;

                                    canvas.DrawPath(path, Switcher() ? shadow : RePaintWithAlpha(shadow, 100, 150));
                                }

                                if (Switcher())
                                {
                                    canvas.Save();
                                    canvas.Translate(unit * ScaleUp(RandomValues.RandInt(1, 4)),
                                                     RandomValues.RandInt(0, 3));
                                    canvas.DrawPath(path, RePaintWithAlpha(Paints.WhitePaint, 70, 110));
                                    canvas.Restore();
                                }

                                if (Switcher())
                                {
                                    var paint = Paints.SolidBrushFill;
                                    var count = RandomValues.RandInt(6, 12);

                                    for (int j = 0; j < count; j++)
                                    {
                                        var position = RandomValues.RanPosition(
                                            (int)(top.X - rt / 2), (int)(top.X + rt / 2),
                                            (int)top.Y, (int)(top.Y + rb));

                                        canvas.DrawCircle(position.X, position.Y, unit * ScaleUp(1),
                                                          RePaintWithAlpha(paint, 180, 250));
                                    }
                                }

                                if (Switcher())
                                {
                                    canvas.DrawOval(top.X - rt / 2, top.Y - r / 2.4f, r / 2, r / 2 + unit * ScaleUp(2),
                                                    backgroundPaint);
                                }

                                // Both anchors advance by one body width plus the gap. top and
                                // bottom must move together, or the next body would shear
                                // sideways.
                                top.X += r + offset;
                                bottom.X += r + offset;
                            }


                        } break;
                    // pencil
                    case 3:
                        {
                            // rt equals r here, so the sides are vertical. The cap's oval spans
                            // rb/4 above and below top.Y, a dome rb/4 high instead of rb/6.
                            var r = unit * ScaleUp(30);
                            var rb = r * Scale;
                            var rt = r;

                            var bottom = new SKPoint(Width / 2, startY);
                            var top = new SKPoint(Width / 2, startY - rb);

                            var path = new SKPath();
                            path.MoveTo(bottom.X - r / 2, bottom.Y);
                            path.LineTo(bottom.X + r / 2, bottom.Y);
                            path.LineTo(top.X + rt / 2, top.Y);
                            path.ArcTo(new SKRect(top.X - rt / 2, top.Y - rb / 4,
                                           top.X + rt / 2, top.Y + rb / 4), 0, -180, false);
                            path.LineTo(top.X - rt / 2, top.Y);

                            var line = PaintFour;
                            line.IsStroke = true;
                            line.StrokeCap = Round;
                            // The stem is r/3 thick here, wider than the r/4 of the first two
                            // designs.
                            line.StrokeWidth = r / 3;
                            canvas.DrawLine(bottom.X, bottom.Y, bottom.X, bottom.Y + rb / 4, line);

                            canvas.DrawPath(path, PaintThree);

                            // Sizes for the wavy band drawn over the body's upper part. Each of
                            // the four columns is _r = r/4 wide, and _rh is the height of the
                            // half-oval that ends each column.
                            var _r = r / 4;
                            var _rh = r / 4;

                            // The lower ends of the four columns, measured from the top edge, are
                            // 2/3, 1/4, 1/2 and 1/3 of rb: 80, 30, 60 and 40 for rb = 120. x1, x2
                            // and x3 step right by _r, so the four columns together span exactly
                            // rt.
                            var y1 = top.Y + (rb - rb / 3);
                            var x1 = top.X - rt / 2 + _r;
                            var y2 = top.Y + rb / 4;
                            var x2 = x1 + _r;
                            var y3 = top.Y + rb / 2;
                            var x3 = x2 + _r;
                            var y4 = top.Y + rb / 3;

                            // Band fill is one of three: black through RePaintWithAlpha(…, 130,
                            // 170), the plain SolidBrushFill, or SolidBrushFill through
                            // RePaintWithAlpha with the same bounds. The second Switcher is called
                            // only when the first returns false.
                            var color = Switcher() ? RePaintWithAlpha(Paints.BlackPaint, 130, 170) :
                                        Switcher() ? Paints.SolidBrushFill : RePaintWithAlpha(Paints.SolidBrushFill, 130, 170);

                            // Traces the band's lower edge from left to right, then returns over
                            // the cap to the start.
                            var pathLastSide = new SKPath();
                            
                            pathLastSide.MoveTo(top.X - rt / 2, top.Y);
                            pathLastSide.LineTo(top.X - rt / 2, y1);

                            // A sweep of +180 from 0 degrees runs clockwise through 90, the oval's
                            // bottom, so column one ends in a half-oval hanging below y1. The arc
                            // starts at the column's right end, so ArcTo first draws a straight
                            // segment across from the left edge. The next LineTo then returns to
                            // x1.
                            pathLastSide.ArcTo(new SKRect(top.X - rt / 2, y1 - _rh / 2,
                                                   top.X - rt / 2 + _r, y1 + _rh / 2), 0, 180, false);

                            pathLastSide.LineTo(x1, y1);
                            pathLastSide.LineTo(x1, y2);

                            // Starting at -180 (the left end), a sweep of +180 passes through -90,
                            // the top. Column two's end therefore bulges upward and finishes at
                            // (x2, y2).
                            pathLastSide.ArcTo(new SKRect(x1, y2 - _rh / 2,
                                                   x1 + _r, y2 + _rh / 2), -180, 180, false);

                            // MoveTo begins a second contour where the arc ended. Each contour is
                            // filled and implicitly closed on its own: the first back to the
                            // top-left corner, the second back to this point.
                            pathLastSide.MoveTo(x2, y2);
                            pathLastSide.LineTo(x2, y3);

                            // Column three repeats column one's downward half-oval at y3. Column
                            // four then repeats the upward one at y4 and ends on the body's right
                            // edge, because x3 + _r equals top.X + rt/2.
                            pathLastSide.ArcTo(new SKRect(x2, y3 - _rh / 2,
                                                   x2 + _r, y3 + _rh / 2), 0, 180, false);

                            pathLastSide.LineTo(x3, y3);
                            pathLastSide.LineTo(x3, y4);

                            pathLastSide.ArcTo(new SKRect(x3, y4 - _rh / 2,
                                                   x3 + _r, y4 + _rh / 2), -180, 180, false);
                            
                            // Closes the band across the top: up the right edge, over the same cap
                            // arc as the body, and back to the top-left corner, so the band also
                            // covers the cap.
                            pathLastSide.LineTo(top.X + rt / 2, top.Y);
                            pathLastSide.ArcTo(new SKRect(top.X - rt / 2, top.Y - rb / 4,
                                               top.X + rt / 2, top.Y + rb / 4), 0, -180, false);
                            pathLastSide.LineTo(top.X - rt / 2, top.Y);

                            // The band is drawn after the body fill, so it sits on top of it. The
                            // outline, highlight and speckles below still use the plain body path,
                            // not the band.
                            canvas.DrawPath(pathLastSide, color);
                            
                            if (Switcher())
                            {
                                var shadow = Paints.SolidBrushFill;
                                shadow.IsStroke = true;
                                // The outline width range here is unit*ScaleUp(3..6), with a lower
                                // upper bound than in the first two designs.
                                shadow.StrokeWidth = unit * ScaleUp(RandomValues.RandInt(3, 6));
                                shadow.StrokeCap = Round;
                                shadow.StrokeJoin = SKStrokeJoin.Round;

                                canvas.DrawPath(path, Switcher() ? shadow : RePaintWithAlpha(shadow, 100, 150));
                            }

                            if (Switcher())
                            {
                                canvas.Save();
                                canvas.Translate(unit * ScaleUp(RandomValues.RandInt(1, 4)),
                                                 RandomValues.RandInt(0, 3));
                                canvas.DrawPath(path, RePaintWithAlpha(Paints.WhitePaint, 70, 110));
                                canvas.Restore();
                            }

                            if (Switcher())
                            {
                                var count = RandomValues.RandInt(6, 12);
                                var paint = Paints.SolidBrushFill;
                                for (int i = 0; i < count; i++)
                                {
                                    var position = RandomValues.RanPosition(
                                        (int)(top.X - rt / 2), (int)(top.X + rt / 2),
                                        (int)top.Y, (int)(top.Y + rb));

                                    canvas.DrawCircle(position.X, position.Y, unit * ScaleUp(1),
                                                      RePaintWithAlpha(paint, 180, 250));
                                }

                            }

                            if (Switcher())
                            {
                                canvas.DrawOval(top.X - rt / 2, top.Y - r / 2.4f, r / 2, r / 2 + unit * ScaleUp(2),
                                    backgroundPaint);
                            }


                        } break;
                    // double pencil
                    case 4:
                        {
                            // Same geometry as the single version of this design. Only the row
                            // layout and the gap sizes are added.
                            var r = unit * ScaleUp(30);
                            var rb = r * Scale;
                            var rt = r;

                            var bottom = new SKPoint(Width / 2, startY);
                            var top = new SKPoint(Width / 2, startY - rb);

                            var shapes = RandomValues.RandInt(2, 4);

                            // The gap is unit*ScaleUp(30) for two bodies and unit*ScaleUp(20) for
                            // any other count, both wider than in the first row design.
                            var offset = shapes == 2 ? unit * ScaleUp(30) : unit * ScaleUp(20);
                            var itemWidth = r * shapes + offset * (shapes - 1);

                            top.X -= itemWidth / 2 - r / 2;
                            bottom.X -= itemWidth / 2 - r / 2;

                            for (int i = 0; i < shapes; i++)
                            {
                                var path = new SKPath();
                                path.MoveTo(bottom.X - r / 2, bottom.Y);
                                path.LineTo(bottom.X + r / 2, bottom.Y);
                                path.LineTo(top.X + rt / 2, top.Y);
                                path.ArcTo(new SKRect(top.X - rt / 2, top.Y - rb / 4,
                                               top.X + rt / 2, top.Y + rb / 4), 0, -180, false);
                                path.LineTo(top.X - rt / 2, top.Y);

                                var line = PaintFour;
                                line.IsStroke = true;
                                line.StrokeCap = Round;
                                line.StrokeWidth = r / 3;
                                canvas.DrawLine(bottom.X, bottom.Y, bottom.X, bottom.Y + rb / 4, line);

                                canvas.DrawPath(path, PaintThree);

                                // The band sizes are recomputed inside the loop because x1, x2 and
                                // x3 derive from top.X, which moves with each body.
                                var _r = r / 4;
                                var _rh = r / 4;

                                var y1 = top.Y + (rb - rb / 3);
                                var x1 = top.X - rt / 2 + _r;
                                var y2 = top.Y + rb / 4;
                                var x2 = x1 + _r;
                                var y3 = top.Y + rb / 2;
                                var x3 = x2 + _r;
                                var y4 = top.Y + rb / 3;

                                // The fill is chosen again for every body, so the bands in one row
                                // can differ.
                                var color = Switcher() ? RePaintWithAlpha(Paints.BlackPaint, 130, 170) :
                                            Switcher() ? Paints.SolidBrushFill : RePaintWithAlpha(Paints.SolidBrushFill, 130, 170);

                                var pathLastSide = new SKPath();

                                pathLastSide.MoveTo(top.X - rt / 2, top.Y);
                                pathLastSide.LineTo(top.X - rt / 2, y1);

                                pathLastSide.ArcTo(new SKRect(top.X - rt / 2, y1 - _rh / 2,
                                                       top.X - rt / 2 + _r, y1 + _rh / 2), 0, 180, false);

                                pathLastSide.LineTo(x1, y1);
                                pathLastSide.LineTo(x1, y2);

                                pathLastSide.ArcTo(new SKRect(x1, y2 - _rh / 2,
                                                       x1 + _r, y2 + _rh / 2), -180, 180, false);

                                pathLastSide.MoveTo(x2, y2);
                                pathLastSide.LineTo(x2, y3);

                                pathLastSide.ArcTo(new SKRect(x2, y3 - _rh / 2,
                                                       x2 + _r, y3 + _rh / 2), 0, 180, false);

                                pathLastSide.LineTo(x3, y3);
                                pathLastSide.LineTo(x3, y4);

                                pathLastSide.ArcTo(new SKRect(x3, y4 - _rh / 2,
                                                       x3 + _r, y4 + _rh / 2), -180, 180, false);

                                pathLastSide.LineTo(top.X + rt / 2, top.Y);
                                pathLastSide.ArcTo(new SKRect(top.X - rt / 2, top.Y - rb / 4,
                                                   top.X + rt / 2, top.Y + rb / 4), 0, -180, false);
                                pathLastSide.LineTo(top.X - rt / 2, top.Y);


                                canvas.DrawPath(pathLastSide, color);

                                if (Switcher())
                                {
                                    var shadow = Paints.SolidBrushFill;
                                    shadow.IsStroke = true;
                                    shadow.StrokeWidth = unit * ScaleUp(RandomValues.RandInt(3, 6));
                                    shadow.StrokeCap = Round;
                                    shadow.StrokeJoin = SKStrokeJoin.Round;

                                    canvas.DrawPath(path, Switcher() ? shadow : RePaintWithAlpha(shadow, 100, 150));
                                }

                                if (Switcher())
                                {
                                    canvas.Save();
                                    canvas.Translate(unit * ScaleUp(RandomValues.RandInt(1, 4)),
                                                     RandomValues.RandInt(0, 3));
                                    canvas.DrawPath(path, RePaintWithAlpha(Paints.WhitePaint, 70, 110));
                                    canvas.Restore();
                                }

                                if (Switcher())
                                {
                                    var paint = Paints.SolidBrushFill;
                                    var count = RandomValues.RandInt(6, 12);

                                    for (int j = 0; j < count; j++)
                                    {
                                        var position = RandomValues.RanPosition(
                                            (int)(top.X - rt / 2), (int)(top.X + rt / 2),
                                            (int)top.Y, (int)(top.Y + rb));

                                        canvas.DrawCircle(position.X, position.Y, unit * ScaleUp(1),
                                                          RePaintWithAlpha(paint, 180, 250));
                                    }
                                }

                                if (Switcher())
                                {
                                    canvas.DrawOval(top.X - rt / 2, top.Y - r / 2.4f, r / 2, r / 2 + unit * ScaleUp(2),
                                        backgroundPaint);
                                }

                                // The anchors advance only after all of this iteration's draws, so
                                // the band, outline, highlight and speckles all belong to the same
                                // body.
                                top.X += r + offset;
                                bottom.X += r + offset;
                            }


                        } break;
                    // marker
                    case 5:
                        {
                            // Same straight-sided body and rb/4-high cap as the single band
                            // design, without the band.
                            var r = unit * ScaleUp(30);
                            var rb = r * Scale;
                            var rt = r;

                            var bottom = new SKPoint(Width / 2, startY);
                            var top = new SKPoint(Width / 2, startY - rb);

                            var path = new SKPath();
                            path.MoveTo(bottom.X - r / 2, bottom.Y);
                            path.LineTo(bottom.X + r / 2, bottom.Y);
                            path.LineTo(top.X + rt / 2, top.Y);
                            path.ArcTo(new SKRect(top.X - rt / 2, top.Y - rb / 4,
                                           top.X + rt / 2, top.Y + rb / 4), 0, -180, false);
                            path.LineTo(top.X - rt / 2, top.Y);

                            var line = PaintFour;
                            line.IsStroke = true;
                            line.StrokeCap = Round;
                            line.StrokeWidth = r / 3;
                            canvas.DrawLine(bottom.X, bottom.Y, bottom.X, bottom.Y + rb / 4, line);

                            canvas.DrawPath(path, PaintThree);

                            // Lower block: a filled rectangle r wide, from the baseline up rb/2 +
                            // unit*ScaleUp(5), covering a little more than the body's lower half.
                            canvas.DrawRect(new SKRect(bottom.X - r / 2, bottom.Y - (rb / 2 + unit * ScaleUp(5)),
                                                       bottom.X + r / 2, bottom.Y), Paints.SolidBrushFill);

                            // posRect starts at the block's top-left corner. The optional loop
                            // redraws the block as four strips of width r/4, and 4 × r/4 = r. With
                            // r = 60 the strips begin at offsets 0, 15, 30 and 45 and cover the
                            // block exactly.
                            var posRect = new SKPoint(bottom.X - r / 2, bottom.Y - (rb / 2 + unit * ScaleUp(5)));
                            var rectWidth = r / 4;
                            if (Switcher())
                            {
                                for (int i = 0; i < 4; i++)
                                {
                                    canvas.DrawRect(new SKRect(posRect.X, posRect.Y,
                                                               posRect.X + rectWidth, posRect.Y + rb / 2 + unit * ScaleUp(5)), Paints.SolidBrushFill);
                                    posRect.X += rectWidth;
                                }          
                            }

                            if (Switcher())
                            {
                                var shadow = Paints.SolidBrushFill;
                                shadow.IsStroke = true;
                                shadow.StrokeWidth = unit * ScaleUp(RandomValues.RandInt(3, 6));
                                shadow.StrokeCap = Round;
                                shadow.StrokeJoin = SKStrokeJoin.Round;

                                canvas.DrawPath(path, Switcher() ? shadow : RePaintWithAlpha(shadow, 100, 150));
                            }

                            if (Switcher())
                            {
                                canvas.Save();
                                canvas.Translate(unit * ScaleUp(RandomValues.RandInt(1, 4)),
                                                 RandomValues.RandInt(0, 3));
                                canvas.DrawPath(path, RePaintWithAlpha(Paints.WhitePaint, 70, 110));
                                canvas.Restore();
                            }

                            if (Switcher())
                            {
                                var count = RandomValues.RandInt(6, 12);
                                var paint = Paints.SolidBrushFill;
                                for (int i = 0; i < count; i++)
                                {
                                    var position = RandomValues.RanPosition(
                                        (int)(top.X - rt / 2), (int)(top.X + rt / 2),
                                        (int)top.Y, (int)(top.Y + rb));

                                    canvas.DrawCircle(position.X, position.Y, unit * ScaleUp(1),
                                                      RePaintWithAlpha(paint, 180, 250));
                                }

                            }

                            if (Switcher())
                            {
                                canvas.DrawOval(top.X - rt / 2, top.Y - r / 2.4f, r / 2, r / 2 + unit * ScaleUp(2),
                                    backgroundPaint);
                            }

                        }
                        break;
                    // double marker
                    case 6:
                        {
                            var r = unit * ScaleUp(30);
                            var rb = r * Scale;
                            var rt = r;

                            var bottom = new SKPoint(Width / 2, startY);
                            var top = new SKPoint(Width / 2, startY - rb);

                            // Row layout as in the other row designs: RandInt(2, 4) bodies, with a
                            // gap of unit*ScaleUp(30) for two and unit*ScaleUp(20) otherwise.
                            var shapes = RandomValues.RandInt(2, 4);

                            var offset = shapes == 2 ? unit * ScaleUp(30) : unit * ScaleUp(20);
                            var itemWidth = r * shapes + offset * (shapes - 1);

                            top.X -= itemWidth / 2 - r / 2;
                            bottom.X -= itemWidth / 2 - r / 2;

                            for (int i = 0; i < shapes; i++)
                            {
                                var path = new SKPath();
                                path.MoveTo(bottom.X - r / 2, bottom.Y);
                                path.LineTo(bottom.X + r / 2, bottom.Y);
                                path.LineTo(top.X + rt / 2, top.Y);
                                path.ArcTo(new SKRect(top.X - rt / 2, top.Y - rb / 4,
                                               top.X + rt / 2, top.Y + rb / 4), 0, -180, false);
                                path.LineTo(top.X - rt / 2, top.Y);

                                var line = PaintFour;
                                line.IsStroke = true;
                                line.StrokeCap = Round;
                                line.StrokeWidth = r / 3;

                                canvas.DrawLine(bottom.X, bottom.Y, bottom.X, bottom.Y + rb / 4, line);

                                canvas.DrawPath(path, PaintThree);

                                canvas.DrawRect(new SKRect(bottom.X - r / 2, bottom.Y - (rb / 2 + unit * ScaleUp(5)),
                                               bottom.X + r / 2, bottom.Y), Paints.SolidBrushFill);

                                // Recomputed per body from the current bottom.X, so each body gets
                                // its own strips.
                                var posRect = new SKPoint(bottom.X - r / 2, bottom.Y - (rb / 2 + unit * ScaleUp(5)));
                                var rectWidth = r / 4;
                                if (Switcher())
                                {
                                    for (int f = 0; f < 4; f++)
                                    {
                                        canvas.DrawRect(new SKRect(posRect.X, posRect.Y,
                                                                   posRect.X + rectWidth, posRect.Y + rb / 2 + unit * ScaleUp(5)), Paints.SolidBrushFill);
                                        posRect.X += rectWidth;
                                    }
                                }

                                if (Switcher())
                                {
                                    var shadow = Paints.SolidBrushFill;
                                    shadow.IsStroke = true;
                                    shadow.StrokeWidth = unit * ScaleUp(RandomValues.RandInt(3, 6));
                                    shadow.StrokeCap = Round;
                                    shadow.StrokeJoin = SKStrokeJoin.Round;

                                    canvas.DrawPath(path, Switcher() ? shadow : RePaintWithAlpha(shadow, 100, 150));
                                }

                                if (Switcher())
                                {
                                    canvas.Save();
                                    canvas.Translate(unit * ScaleUp(RandomValues.RandInt(1, 4)),
                                                     RandomValues.RandInt(0, 3));
                                    canvas.DrawPath(path, RePaintWithAlpha(Paints.WhitePaint, 70, 110));
                                    canvas.Restore();
                                }

                                if (Switcher())
                                {
                                    var paint = Paints.SolidBrushFill;
                                    var count = RandomValues.RandInt(6, 12);

                                    for (int j = 0; j < count; j++)
                                    {
                                        var position = RandomValues.RanPosition(
                                            (int)(top.X - rt / 2), (int)(top.X + rt / 2),
                                            (int)top.Y, (int)(top.Y + rb));

                                        canvas.DrawCircle(position.X, position.Y, unit * ScaleUp(1),
                                                          RePaintWithAlpha(paint, 180, 250));
                                    }
                                }

                                if (Switcher())
                                {
                                    canvas.DrawOval(top.X - rt / 2, top.Y - r / 2.4f, r / 2, r / 2 + unit * ScaleUp(2),
                                                    backgroundPaint);
                                }

                                // Both anchors step by r plus the gap, keeping the row centred as
                                // computed from itemWidth.
                                top.X += r + offset;
                                bottom.X += r + offset;
                            }


                        } break;
                    // black eraser
                    case 7:
                        {
                            // thickness is the body width and H = 1.3 × thickness its height. For
                            // thickness 88, H is 114.4, and the top point sits that far above the
                            // baseline.
                            var thickness = unit * ScaleUp(44);
                            var H = thickness * 1.3f;
                            var rt = thickness;

                            var bottom = new SKPoint(Width / 2, startY);
                            var top = new SKPoint(Width / 2, startY - H);

                            // sharp gives square corners and also enables the band drawn later.
                            // When sharp is false, the corners get radius thickness/8 and no band
                            // is drawn.
                            var sharp = Switcher();
                            var radius = sharp ? 0f : thickness / 8;

                            // AddRoundRect starts its own closed contour, so the fill comes from
                            // the rectangle: thickness wide, running from the baseline up H.
                            var path = new SKPath();
                            path.MoveTo(bottom.X - thickness / 2, bottom.Y);
                            path.AddRoundRect(new SKRect(bottom.X - thickness / 2, bottom.Y - H,
                                                         bottom.X + thickness / 2, bottom.Y),
                                                         radius, radius, Clockwise);
                            canvas.DrawPath(path, PaintThree);

                            // Outline ring: its left edge is the body's centre line and it runs
                            // right by 7/8 of thickness. It therefore passes the body's right side
                            // by 3/8 of thickness, 33 for thickness 88. Vertically it spans the
                            // middle three fifths of H, with corner radius thickness/3 and a
                            // stroke of unit*ScaleUp(5) from RePaintWithStroke.
                            canvas.DrawRoundRect(new SKRect(top.X, top.Y + H / 5, top.X + (thickness - thickness / 8),
                                                   top.Y + (H - H / 5)), thickness / 3, thickness / 3,
                                                   RePaintWithStroke(PaintThree, unit * ScaleUp(5)));

                            // Three strokes rise above the body, starting borderHeight above its
                            // top. lineItemWidth is thickness/4, so the strokes sit at the quarter
                            // points: 22, 44 and 66 from the left edge for thickness 88.
                            var countLines = 3;
                            var borderHeight = unit * ScaleUp(10);

                            var lineItemWidth = thickness / (countLines + 1);
                            var pos = new SKPoint(top.X - thickness / 2 + lineItemWidth, top.Y - borderHeight);
                            var paintLine = RePaintWithAlpha(Paints.WhitePaint, 170, 200);
                            paintLine.IsStroke = true;
                            paintLine.StrokeWidth = unit * ScaleUp(3);
                            paintLine.StrokeCap = Round;

                            for (int i = 0; i < countLines; i++)
                            {
                                // Each stroke's length is RandInt between (int)thickness/5 and
                                // (int)thickness/2. The cast applies to thickness before the
                                // division, so both bounds are integer quotients: 17 and 44 for
                                // thickness 88.
                                canvas.DrawLine(pos.X, pos.Y, pos.X, pos.Y - RandomValues.RandInt((int)thickness / 5, (int)thickness / 2), paintLine);
                                pos.X += lineItemWidth;
                            }
                            
                           
                            // Same four-column band as in the band designs, sized by thickness and
                            // H. It is closed with a straight top edge because this body has no
                            // cap.
                            if (sharp)
                            {
                                var _r = thickness / 4;
                                var _rh = thickness / 4;

                                var y1 = top.Y + (H - H / 3);
                                var x1 = top.X - rt / 2 + _r;
                                var y2 = top.Y + H / 4;
                                var x2 = x1 + _r;
                                var y3 = top.Y + H / 2;
                                var x3 = x2 + _r;
                                var y4 = top.Y + H / 3;

                                // The alpha bounds here are 100 and 140, lower than the 130 and
                                // 170 used for the earlier band.
                                var color = Switcher() ? RePaintWithAlpha(Paints.BlackPaint, 100, 140) :
                                            Switcher() ? Paints.SolidBrushFill : RePaintWithAlpha(Paints.SolidBrushFill, 100, 140);

                                var pathHolder = new SKPath();

                                pathHolder.MoveTo(top.X - thickness / 2, top.Y);
                                pathHolder.LineTo(top.X - thickness / 2, y1);

                                pathHolder.ArcTo(new SKRect(top.X - thickness / 2, y1 - _rh / 2,
                                                       top.X - thickness / 2 + _r, y1 + _rh / 2), 0, 180, false);

                                pathHolder.LineTo(x1, y1);
                                pathHolder.LineTo(x1, y2);

                                pathHolder.ArcTo(new SKRect(x1, y2 - _rh / 2,
                                                       x1 + _r, y2 + _rh / 2), -180, 180, false);

                                pathHolder.MoveTo(x2, y2);
                                pathHolder.LineTo(x2, y3);

                                pathHolder.ArcTo(new SKRect(x2, y3 - _rh / 2,
                                                       x2 + _r, y3 + _rh / 2), 0, 180, false);

                                pathHolder.LineTo(x3, y3);
                                pathHolder.LineTo(x3, y4);

                                pathHolder.ArcTo(new SKRect(x3, y4 - _rh / 2,
                                                       x3 + _r, y4 + _rh / 2), -180, 180, false);

                                pathHolder.LineTo(top.X + thickness / 2, top.Y);
                                pathHolder.LineTo(top.X - thickness / 2, top.Y);


                                canvas.DrawPath(pathHolder, color);
                            }

                            Switcher();

                            // The highlight is the only remaining optional step. This design has
                            // no outline, speckle or cut-out steps.
                            if (Switcher())
                            {
                                canvas.Save();
                                canvas.Translate(unit * ScaleUp(RandomValues.RandInt(1, 4)),
                                                 RandomValues.RandInt(0, 3));
                                canvas.DrawPath(path, RePaintWithAlpha(Paints.WhitePaint, 70, 110));
                                canvas.Restore();
                            }

                            // Nothing in this case draws with PaintFour. It is passed to
                            // PaintNotUsed as PaintTypes.PaintFour.
                            PaintNotUsed(PaintTypes.PaintFour);

                        }
                        break;
                    // double black eraser
                    case 8:
                        {
                            // Larger than the single version: thickness is unit*ScaleUp(52) and H
                            // = 1.35 × thickness.
                            var thickness = unit * ScaleUp(52);
                            var H = thickness * 1.35f;
                            var rt = thickness;

                            // Here top is the point on the baseline and bottom lies H above it.
                            // Every coordinate below that is built from bottom refers to the
                            // body's upper edge.
                            var top = new SKPoint(Width / 2, startY);
                            var bottom = new SKPoint(Width / 2, startY - H);

                            var sharp = Switcher();
                            var radius = sharp ? 0f : thickness / 8;

                            var path = new SKPath();
                            path.MoveTo(top.X - thickness / 2, top.Y);
                            path.AddRoundRect(new SKRect(top.X - thickness / 2, top.Y - H,
                                                         top.X + thickness / 2, top.Y),
                                                         radius, radius, Clockwise);
                            canvas.DrawPath(path, PaintThree);

                            // Outline ring from the centre line rightward by 3/4 of thickness,
                            // inset a further unit*ScaleUp(5) beyond the top and bottom fifths of
                            // H. It has corner radius thickness/6 and a stroke of unit*ScaleUp(7).
                            canvas.DrawRoundRect(new SKRect(bottom.X, bottom.Y + H / 5 + unit * ScaleUp(5), bottom.X + (thickness - thickness / 4),
                                                            bottom.Y + (H - H / 5) - unit * ScaleUp(5)),
                                                            thickness / 6, thickness / 6,
                                                            RePaintWithStroke(PaintThree, unit * ScaleUp(7)));

                            // Optional crumbs: three rows of circles along the upper edge. Each
                            // row sits unit*ScaleUp(4) higher than the last, and x resets to the
                            // left edge before each row.
                            if (Switcher())
                            {
                                var pos = new SKPoint(bottom.X - thickness / 2, bottom.Y);
                                var paintLine = RePaintWithAlpha(Paints.WhitePaint, 170, 200);
                                paintLine.StrokeCap = Round;
                                var maxSizeBorder = pos.X + thickness;
                                for (int i = 0; i < 3; i++)
                                {
                                    // Each circle moves x right by its own radius, so neighbours
                                    // overlap by half their width. A row stops once x passes the
                                    // right edge, though circles already drawn can overhang it.
                                    // The 100-iteration cap also ends a row when radL is zero and
                                    // x never advances. For thickness 104 and radii of 6, a row
                                    // holds 18 circles, because x first exceeds 104 at 108.
                                    for (int _i = 0; _i < 100; _i++)
                                    {
                                        if (pos.X > maxSizeBorder) break;
                                        var radL = unit * ScaleUp(RandomValues.RandInt(3, 9));
                                        canvas.DrawCircle(pos.X, pos.Y, radL, paintLine);
                                        pos.X += radL;
                                    }
                                    pos.Y -= unit * ScaleUp(4);
                                    pos.X = bottom.X - thickness / 2;
                                }  
                            }


                            // Same band as the single version, anchored at bottom, which here is
                            // the body's upper edge.
                            if (sharp)
                            {
                                var _r = thickness / 4;
                                var _rh = thickness / 4;

                                var y1 = bottom.Y + (H - H / 3);
                                var x1 = bottom.X - rt / 2 + _r;
                                var y2 = bottom.Y + H / 4;
                                var x2 = x1 + _r;
                                var y3 = bottom.Y + H / 2;
                                var x3 = x2 + _r;
                                var y4 = bottom.Y + H / 3;

                                var color = Switcher() ? RePaintWithAlpha(Paints.BlackPaint, 100, 140) :
                                            Switcher() ? Paints.SolidBrushFill : RePaintWithAlpha(Paints.SolidBrushFill, 100, 140);

                                var pathHolder = new SKPath();

                                pathHolder.MoveTo(bottom.X - thickness / 2, bottom.Y);
                                pathHolder.LineTo(bottom.X - thickness / 2, y1);

                                pathHolder.ArcTo(new SKRect(bottom.X - thickness / 2, y1 - _rh / 2,
                                                       bottom.X - thickness / 2 + _r, y1 + _rh / 2), 0, 180, false);

                                pathHolder.LineTo(x1, y1);
                                pathHolder.LineTo(x1, y2);

                                pathHolder.ArcTo(new SKRect(x1, y2 - _rh / 2,
                                                       x1 + _r, y2 + _rh / 2), -180, 180, false);

                                pathHolder.MoveTo(x2, y2);
                                pathHolder.LineTo(x2, y3);

                                pathHolder.ArcTo(new SKRect(x2, y3 - _rh / 2,
                                                       x2 + _r, y3 + _rh / 2), 0, 180, false);

                                pathHolder.LineTo(x3, y3);
                                pathHolder.LineTo(x3, y4);

                                pathHolder.ArcTo(new SKRect(x3, y4 - _rh / 2,
                                                       x3 + _r, y4 + _rh / 2), -180, 180, false);

                                pathHolder.LineTo(bottom.X + thickness / 2, bottom.Y);
                                pathHolder.LineTo(bottom.X - thickness / 2, bottom.Y);


                                canvas.DrawPath(pathHolder, color);
                            }
                            
                            Switcher();

                            if (Switcher())
                            {
                                canvas.Save();
                                canvas.Translate(unit * ScaleUp(RandomValues.RandInt(1, 4)),
                                                 RandomValues.RandInt(0, 3));
                                canvas.DrawPath(path, RePaintWithAlpha(Paints.WhitePaint, 70, 110));
                                canvas.Restore();
                            }
                            PaintNotUsed(PaintTypes.PaintFour);

                        }
                        break;
                    // fountain pen
                    case 9:
                        {
                            // rb is fixed at 2r here rather than scaled by Scale. rt is wider than
                            // r by unit*ScaleUp(10), so the body widens upward.
                            var r = unit * ScaleUp(30);
                            var rb = r * 2;
                            var rt = r + unit * ScaleUp(10);

                            var bottom = new SKPoint(Width / 2, startY);
                            var top = new SKPoint(Width / 2, startY - rb);

                            // The holder is a stroked polyline of width r/6, drawn before the body
                            // so the body hides its lower part. It starts unit*ScaleUp(3) above
                            // the baseline and runs straight up to rb + rb/1.5 above it, then goes
                            // right by r/2 and up another rb/4. For r = 60 and rb = 120, that is
                            // up to 200 above the baseline, then to a point 30 right and 230
                            // above.
                            var line = Paints.SolidBrushFill;
                            line.IsStroke = true;
                            line.StrokeWidth = r / 6;
                            line.StrokeCap = Round;
                            line.StrokeJoin = SKStrokeJoin.Round;

                            var pathHolder = new SKPath();
                            pathHolder.MoveTo(bottom.X, bottom.Y - unit * ScaleUp(3));
                            pathHolder.LineTo(bottom.X, bottom.Y - rb - rb / 1.5f);
                            pathHolder.LineTo(bottom.X + r / 2, bottom.Y - rb - rb / 1.5f - rb / 4);
                            canvas.DrawPath(pathHolder, line);

                            // Plain trapezoid body with no cap arc. The cap is drawn separately
                            // below.
                            var path = new SKPath();
                            path.MoveTo(bottom.X - r / 2, bottom.Y);
                            path.LineTo(bottom.X + r / 2, bottom.Y);
                            path.LineTo(top.X + rt / 2, top.Y);
                            path.LineTo(top.X - rt / 2, top.Y);
                            canvas.DrawPath(path, PaintThree);


                            // pathTM is pathM moved down by unit*Scale, which uses Scale rather
                            // than ScaleUp. It is drawn after pathM with black through
                            // RePaintWithAlpha(…, 100), laying a darker copy over the cap, offset
                            // downward.
                            var pathTM = new SKPath();
                            pathTM.MoveTo(top.X + rt / 2 + unit * ScaleUp(2), top.Y + unit * Scale);
                            pathTM.ArcTo(new SKRect(top.X - rt / 2 - unit * ScaleUp(2), top.Y - rb / 2.5f + unit * Scale,
                                                    top.X + rt / 2 + unit * ScaleUp(2), top.Y + rb / 2.5f + unit * Scale), 0, -180, false);


                            // Cap: a half-oval from the right end over the top to the left end. It
                            // is wider than rt by unit*ScaleUp(2) on each side and rises rb/2.5
                            // above top.Y, 48 for rb = 120. Filling this arc-only path closes it
                            // along its base chord.
                            var pathM = new SKPath();
                            pathM.MoveTo(top.X + rt / 2 + unit * ScaleUp(2), top.Y);
                            pathM.ArcTo(new SKRect(top.X - rt / 2 - unit * ScaleUp(2), top.Y - rb / 2.5f,
                                                   top.X + rt / 2 + unit * ScaleUp(2), top.Y + rb / 2.5f), 0, -180, false);
                            canvas.DrawPath(pathM, PaintFour);
                            canvas.DrawPath(pathTM, RePaintWithAlpha(Paints.BlackPaint, 100));

                            var _r = r / 4;

                            // PaintFour becomes a stroke of width r/4 only for the band across the
                            // cap's base, and IsStroke is turned off again afterwards. StrokeCap
                            // and StrokeWidth keep the values set here for any later use of
                            // PaintFour.
                            PaintFour.IsStroke = true;
                            PaintFour.StrokeCap = Round;
                            PaintFour.StrokeWidth = _r;
                            
                            // The band is centred _r/2 above top.Y, so its lower edge lies on
                            // top.Y. It spans the cap's full width, and its round caps extend a
                            // further _r/2 at each end.
                            canvas.DrawLine(top.X - rt / 2 - unit * ScaleUp(2), top.Y - _r / 2,
                                            top.X + rt / 2 + unit * ScaleUp(2), top.Y - _r / 2, PaintFour);

                            PaintFour.IsStroke = false;

                            // As in every design, the shifted white highlight redraws only the
                            // body path. The cap, band and holder are not part of it.
                            if (Switcher())
                            {
                                canvas.Save();
                                canvas.Translate(unit * ScaleUp(RandomValues.RandInt(1, 4)),
                                                 RandomValues.RandInt(0, 3));
                                canvas.DrawPath(path, RePaintWithAlpha(Paints.WhitePaint, 70, 110));
                                canvas.Restore();
                            }
                        } break;
                }

                // The snapshot is taken while the surface is still alive. using var disposes it
                // when the outer using block ends, after SaveWallpaper has received the encoded
                // data.
                using var snapshot = surface.Snapshot();
                SaveWallpaper(snapshot.Encode(), SaveName);

            }
        }
    }
}
