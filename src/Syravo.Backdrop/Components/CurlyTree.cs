/*
 * Draws three kinds of backdrop figure onto a caller-supplied SkiaSharp canvas: a tree built from
 * proportions of its Length, and a diver and a fish built from SVG path data in a fixed design
 * space. Each class takes the canvas in its constructor, and the caller sets its properties before
 * calling Draw. Every Draw brackets its work in canvas Save/Restore, so its translation, scaling
 * and clipping do not leak into later drawing. Diver and Fish recreate their paint and path on
 * each Draw and dispose the previous ones, so Dispose only releases the objects from the most
 * recent call.
 */
using System;
using Syravo.Auxiliary;
using Syravo.Core;
using SkiaSharp;

namespace Syravo.Backdrop.Components
{

    /// <summary>
    /// Tree made of a triangular trunk and a wavy crown, both sized from Length and anchored at
    /// StartPosition, the base of the trunk.
    /// </summary>
    public class CurlyTree : IDisposable
    {
        /// <summary>
        /// Borrowed from the caller and never disposed here; only the two paths below are owned.
        /// </summary>
        private SKCanvas _canvas;
        private SKPath _trunk;
        private SKPath _leaves;

        /// <summary>
        /// Overall height in canvas units; the crown tip reaches 1.02 × Length above StartPosition.
        /// </summary>
        public float Length { get; set; } = 400.0f;
        public SKPoint StartPosition { get; set; }
        public SKPaint TrunkPaint { get; set; }
        /// <summary>
        /// Both paints are supplied and owned by the caller; Draw uses them as given, so they must
        /// be set before drawing.
        /// </summary>
        public SKPaint LeavePaint { get; set; }
        public CurlyTree(SKCanvas canvas)
        {
            _canvas = canvas;
        }

        /// <summary>
        /// Moves the origin to StartPosition, rebuilds both paths, then draws the crown first and
        /// the trunk over it. Negative y runs upward on the canvas, so every coordinate below grows
        /// the tree up from the base point.
        /// </summary>
        public void Draw()
        {
            // Half of Length, used as the horizontal unit for the crown, so the crown spans about
            // ±0.55·x. With Length 400, x is 200 and the widest left point sits at -110.
            float x = Length / 2;
            // With Length 400 the trunk base is 20 wide, from -10 to +10, and its apex is at y =
            // -320.
            float trunkWidth = Length / 20;

            // Pairs with Restore at the end, so the Translate only affects this tree.
            _canvas.Save();

            _canvas.Translate(StartPosition);
            // Paths from the previous Draw are released before being replaced, so repeated calls
            // do not pile up native objects.
            _trunk?.Dispose();
            _trunk = new SKPath();
            // No MoveTo is issued, so the path starts at the origin, which is StartPosition after
            // the Translate; the triangle runs base-left, apex, base-right and is closed when
            // filled.
            _trunk.LineTo(-trunkWidth * .5f,  0);
            _trunk.LineTo(0, -Length * 0.8f);
            _trunk.LineTo(trunkWidth * .5f, 0);

            // Control points for the crown outline, running up the left edge to the tip at
            // -1.02·Length and back down the right edge to the starting point (0, -0.1·Length), so
            // the outline ends where it began.
            SKPoint[] leaf = {
                new SKPoint(0.0f, -Length * 0.1f),
                new SKPoint(-x * 0.3f, -Length * 0.05f),
                new SKPoint(-x * 0.5f, -Length * 0.15f),
                new SKPoint(-x * 0.25f, -Length * 0.25f),
                new SKPoint(-x * 0.55f, -Length * 0.35f),
                new SKPoint(-x * 0.2f, -Length * 0.44f),
                new SKPoint(-x * 0.5f, -Length * 0.58f),
                new SKPoint(-x * 0.18f, -Length * 0.66f),
                new SKPoint(-x * 0.4f, -Length * 0.8f),
                new SKPoint(-x * 0.28f, -Length * 0.90f),
                new SKPoint(0.0f, -(Length + Length * 0.02f)),
                new SKPoint(x * 0.2f, -Length * 0.90f),
                new SKPoint(x * 0.32f, -Length * 0.85f),
                new SKPoint(x * 0.16f, -Length * 0.70f),
                new SKPoint(x * 0.48f, -Length * 0.60f),
                new SKPoint(x * 0.18f, -Length * 0.50f),
                new SKPoint(x * 0.48f, -Length * 0.40f),
                new SKPoint(x * 0.18f, -Length * 0.30f),
                new SKPoint(x * 0.48f, -Length * 0.20f),
                new SKPoint(x * 0.18f, -Length * 0.10f),
                new SKPoint(0.0f, -Length * 0.10f)
            };

            _leaves?.Dispose();
            _leaves = new SKPath();
            _leaves.MoveTo(leaf[0]);
            // MultiCurveTo comes from the project's extension methods and is given the whole point
            // array, including the first point already passed to MoveTo.
            _leaves.MultiCurveTo(leaf, true);
            _canvas.DrawPath(_leaves, LeavePaint);

            // Drawn after the crown so the trunk shows on top of it.
            _canvas.DrawPath(_trunk, TrunkPaint);
            _canvas.Restore();
        }

        /// <summary>
        /// Releases only the two paths; the canvas and both paints belong to the caller.
        /// </summary>
        public void Dispose()
        {
            _leaves?.Dispose();
            _trunk?.Dispose();
        }
    }
}

namespace Syravo.Backdrop.Components
{
    /// <summary>
    /// Diver figure chosen by Type, drawn from SVG path data laid out in a 550-unit design space
    /// and scaled to Size around StartPosition.
    /// </summary>
    public class Diver : IDisposable
    {
        private SKCanvas _canvas;
        private SKPaint _paint;
        private SKPath _path;
        /// <summary>
        /// Design-space size the path coordinates were laid out in; the scale factor divides by it.
        /// </summary>
        private float _orginialSize = 550.0f;
        public float Size { get; set; } = 550.0f;
        public SKPoint StartPosition { get; set; }
        public DiverType Type { get; set; }
        public Diver(SKCanvas canvas)
        {
            _canvas = canvas;

        }

        /// <summary>
        /// Sets up one transform, then delegates to the routine for Type; a Type that matches
        /// neither case draws nothing. Example: Size 275 at StartPosition (300,300) gives scale 0.5
        /// and translation (162.5,162.5), so design point (550,550) lands at (437.5,437.5).
        /// </summary>
        public void Draw()
        {
            _canvas.Save();
            // Scale
            float scale = (1.0f / _orginialSize) * Size;

            // Translation is applied before Scale, so its offsets are in canvas units and place
            // the Size-by-Size box centered on StartPosition.
            _canvas.Translate(StartPosition.X - (Size / 2), StartPosition.Y - Size / 2);
            _canvas.Scale(scale);
            // A fresh antialiased paint per Draw; stroke settings set by one routine carry forward
            // through the rest of that routine because the same paint object is reused.
            _paint?.Dispose();
            _paint = new SKPaint
            {
                IsAntialias = true,
            };
            _path?.Dispose();
            _path = new SKPath();

            switch (Type)
            {
                case DiverType.BottomExploerer:
                    BottomExplorer();
                    break;
                case DiverType.TopExplorer:
                    TopExplorer();
                    break;
            }
            _canvas.Restore();
        }

        /// <summary>
        /// Drawn back to front: the ring and rounded block first, then the stroked limbs, then the
        /// filled block last, which covers what lies under it. Each shape drawn twice, first filled
        /// and then stroked, gets an outline in a second color.
        /// </summary>
        private void TopExplorer()
        {
            _paint.Color = SKColor.Parse("#10003F");
            _paint.Style = SKPaintStyle.Fill;
            _canvas.DrawCircle(67.5f, 289.1f, 34.0f, _paint);

            _paint.Color = SKColor.Parse("#BC4282");
            _paint.Style = SKPaintStyle.Stroke;
            _paint.StrokeWidth = 10.0f;
            _paint.StrokeMiter = 10.0f;
            _canvas.DrawCircle(67.5f, 289.1f, 34.0f, _paint);

            _paint.Color = SKColor.Parse("#10003F");
            _paint.Style = SKPaintStyle.Fill;
            string data = "M76.8,338.2l-7.6,1.4c-6.5,1.2-12.8-3.2-13.9-9.7l-0.5-3c-1.2-6.5,3.2-12.8,9.7-13.9l7.6-1.4c6.5-1.2,12.8,3.2,13.9,9.7l0.5,3C87.6,330.7,83.3,337,76.8,338.2z";
            UpdatePath(data);

            _paint.Color = SKColor.Parse("#BC4282");
            _paint.Style = SKPaintStyle.Stroke;
            _paint.StrokeWidth = 10.0f;
            _paint.StrokeMiter = 10.0f;
            UpdatePath(data);

            // Stroke width 45 with round caps and joins makes each polyline read as a thick limb
            // with rounded ends and elbows.
            SKColor pink = SKColor.Parse("#A33D78");
            _paint.Color = pink;
            _paint.Style = SKPaintStyle.Stroke;
            _paint.StrokeWidth = 45.0f;
            _paint.StrokeCap = SKStrokeCap.Round;
            _paint.StrokeJoin = SKStrokeJoin.Round;
            _path.CreatePolyline("249.4,262.7 377.4,289.1 456.1,233.1");
            UpdatePath();

            // Still in stroke mode at width 45, so this DrawLine paints a thick dark segment at
            // the limb end.
            SKColor black = SKColor.Parse("#10003F");
            _paint.Color = black;
            _canvas.DrawLine(465.3f, 226.4f, 498.8f, 251.0f, _paint);

            _paint.Color = pink;
            _paint.Style = SKPaintStyle.Stroke;
            _paint.StrokeWidth = 45.0f;
            _paint.StrokeCap = SKStrokeCap.Round;
            _paint.StrokeJoin = SKStrokeJoin.Round;
            _path.CreatePolyline("138.7,277.7 221.4,313.7 280.7,375.7");
            UpdatePath();

            SKColor normalPink = SKColor.Parse("#BC4282");

            _paint.Color = normalPink;
            data = "M412.1,110.4l-43.3,103.3l-107.3,46l-114.7,21v1c1,9.7,10.8,14.9,20,11.7l94.4-33.2";
            UpdatePath(data);

            _paint.Color = pink;
            _path.CreatePolyline("132.7,277.7 146.1,363.1 108.7,439.1");
            UpdatePath();

            _paint.Color = black;
            _canvas.DrawLine(415.1f, 104.7f, 455.1f, 116.1f, _paint);

            // Switching to fill here means the final path is filled rather than outlined, and the
            // stroke settings above no longer apply.
            _paint.Style = SKPaintStyle.Fill;
            _paint.Color = black;
            data = "M243.8,245.2l-115.7,20.8c-19.8,3.6-38.8-9.7-42.4-29.5l0,0c-3.6-19.8,9.7-38.8,29.5-42.4l115.7-20.8c19.8-3.6,38.8,9.7,42.4,29.5v0C276.9,222.5,263.6,241.6,243.8,245.2z";
            UpdatePath(data);
        }

        /// <summary>
        /// Starts in the paint's default style, so the early circles, rectangle and paths are
        /// filled until the style changes to Stroke.
        /// </summary>
        private void BottomExplorer()
        {

            SKColor purple = SKColor.Parse("#4E419A");
            _paint.Color = purple;
            _canvas.DrawCircle(426.7f, 103.8f, 65.6f, _paint);

            // Same center with a smaller radius, so this circle sits inside the purple one and
            // leaves a ring 24.4 units wide.
            _paint.Color = SKColor.Parse("#EAD5E8");
            _canvas.DrawCircle(426.7f, 103.8f, 41.2f, _paint);

            _paint.Color = purple;
            // DrawRect with a string argument is a project extension; the string holds the
            // rectangle's four numbers.
            _canvas.DrawRect("378.7 74.3 68.6 25", _paint);

            string data = "M482.6,123.8h-16.2c-11.4,0-20.8-9.3-20.8-20.8V70.8c0-11.4,9.3-20.8,20.8-20.8h16.2c20.3,0,36.9,16.6,36.9,36.9v0C519.5,107.2,502.9,123.8,482.6,123.8z";
            UpdatePath(data);

            _paint.Color = SKColor.Parse("#8880B7");
            data = "M482.3,98.9h-12v-24h12c6.6,0,12,5.4,12,12v0C494.3,93.5,489,98.9,482.3,98.9z";
            UpdatePath(data);

            // From here the shapes are open curves drawn as thick round-capped strokes; later
            // steps change only the color or width, so the remaining stroke settings stay in
            // effect.
            _paint.Color = SKColor.Parse("#741039");
            _paint.Style = SKPaintStyle.Stroke;
            _paint.StrokeWidth = 30.0f;
            _paint.StrokeMiter = 10.0f;
            _paint.StrokeCap = SKStrokeCap.Round;
            data = "M387.1,225.1c0,0,56.1,36.7,101.6,0";
            UpdatePath(data);

            _paint.Color = SKColor.Parse("#B6D433");
            _paint.StrokeWidth = 35.0f;
            data = "M108.6,323.8c0,0,73.4,17.3,131.8-60.2c0.8-1,1.5-2,2.3-3.1";
            UpdatePath(data);

            data = "M159.5,387.7c0,0,75.4,1.8,116.6-86c0.5-1.1,1.1-2.3,1.6-3.5";
            UpdatePath(data);

            _paint.Color = SKColor.Parse("#734894");
            data = "M43.3,433.9c0,0,60.9-11.8,65-109.4";
            UpdatePath(data);

            data = "M132.5,499c0,0,47.9-43.7,27.8-111.1";
            UpdatePath(data);

            // Back to fill for the two rounded capsule shapes, then stroke again for the last
            // curve.
            _paint.Style = SKPaintStyle.Fill;
            _paint.Color = SKColor.Parse("#46459C");
            data = "M186.9,196.6L186.9,196.6c-13.3-13.3-13.3-35.2,0-48.5l66.8-66.8c13.3-13.3,35.2-13.3,48.5,0l0,0c13.3,13.3,13.3,35.2,0,48.5l-66.8,66.8C222,210,200.2,210,186.9,196.6z";
            UpdatePath(data);

            _paint.Color = SKColor.Parse("#C24E4E");
            data = "M253.6,282.4L253.6,282.4c-24.9-23.5-26-63.1-2.5-88l41.6-44c23.5-24.9,63.1-26,88-2.5l0,0c24.9,23.5,26,63.1,2.5,88l-41.6,44C318.1,304.8,278.5,305.9,253.6,282.4z";
            UpdatePath(data);

            _paint.Color = SKColor.Parse("#741039");
            _paint.Style = SKPaintStyle.Stroke;
            _paint.StrokeWidth = 30.0f;
            _paint.StrokeMiter = 10.0f;
            _paint.StrokeCap = SKStrokeCap.Round;
            data = "M348.6,179.9c0,0-23.8,90.4,53.4,141.8";
            UpdatePath(data);
        }
        /// <summary>
        /// Replaces the current path with parsed SVG data and draws it right away with the paint in
        /// its current state.
        /// </summary>
        private void UpdatePath(string pathData)
        {
            _path?.Dispose();
            _path = SKPath.ParseSvgPathData(pathData);
            _canvas.DrawPath(_path, _paint);
        }

        /// <summary>
        /// Draws whatever _path currently holds without rebuilding it; used after CreatePolyline
        /// has worked on the path.
        /// </summary>
        private void UpdatePath()
        {
            _canvas.DrawPath(_path, _paint);
        }

        /// <summary>
        /// Releases the path and paint from the last Draw; the canvas belongs to the caller.
        /// </summary>
        public void Dispose()
        {
            _path?.Dispose();
            _paint?.Dispose();
        }
    }
}

namespace Syravo.Backdrop.Components
{
    /// <summary>
    /// Fish figure chosen by Type, drawn from SVG paths in a 310-unit design space, with fin, body
    /// and texture colors set by the caller.
    /// </summary>
    public class Fish : CreatorExtensions, IDisposable
    {
        private SKCanvas _canvas;
        private SKPaint _paint;
        private SKPath _path;
        /// <summary>
        /// Design-space size of the fish artwork; Size / 310 gives the scale, so Size 155 draws the
        /// fish at half size.
        /// </summary>
        private float _orginialSize = 310.0f;
        public float Size { get; set; } = 310.0f;
        public SKPoint StartPosition { get; set; }
        public SKColor FinColor { get; set; }
        public SKColor TextureColor { get; set; }
        public SKColor BodyColor { get; set; }

        /// <summary>
        /// A value matching none of the four cases draws nothing.
        /// </summary>
        public Fishes Type { get; set; }

        public Fish(SKCanvas canvas)
        {
            _canvas = canvas;
        }

        /// <summary>
        /// Same placement as the diver: the Size-by-Size box is centered on StartPosition, then
        /// every routine draws in design coordinates.
        /// </summary>
        public void Draw()
        {
            _canvas.Save();
            float scale = (1.0f / _orginialSize) * Size;

            _canvas.Translate(StartPosition.X - (Size / 2), StartPosition.Y - Size / 2);
            _canvas.Scale(scale);

            _paint?.Dispose();
            _paint = new SKPaint
            {
                IsAntialias = true,
            };
            _path?.Dispose();
            _path = new SKPath();

            switch (Type)
            {
                case Fishes.Normal:
                    DrawNormalFish();
                    break;
                case Fishes.Tang:
                    DrawTangFish();
                    break;
                case Fishes.Clay:
                    DrawClayFish();
                    break;
                case Fishes.JellyFish:
                    DrawJellyFish();
                    break;
            }
            _canvas.Restore();
        }

        private void DrawNormalFish()
        {
            string data = "M214.3,58.5c0,0-30.5,17.6-42,56c-12.5,41.7,8.5,52-1.4,76.1l0,0c0,0,10.5,36,41.4,41.9c-1.2,0.4-105.7,32-172.8-38c0,0-15.4-28.2,8.5-71.2C65.3,92,154.8,50,214.3,58.5z";
            _paint.Color = FinColor;
            _paint.StrokeWidth = 10.0f;
            _paint.StrokeMiter = 10.0f;
            // Stroke and fill with width 10 thickens the fin outline by half the stroke width on
            // each side.
            _paint.Style = SKPaintStyle.StrokeAndFill;
            _path?.Dispose();
            _path = SKPath.ParseSvgPathData(data);
            _canvas.DrawPath(_path, _paint);

            string bodyData = "M6,186.5c0,0,32.1-97.1,98.8-104.9c51.7-6.1,71.1,15.6,76.7,21.4c12.5,12.8,12.7,27.5,29,39.8c13.7,10.3,27.2-6.3,27.2-6.3s16.3-18.8,32.3-21.4c18.9-3.2,34,3.9,34,3.9s-51.7,4.5-52.2,42.8c0,0-1,7.9,8.2,18.7c7.2,8.5,14.8,13.9,23.5,17.3c11.9,4.7,30,2.2,30,2.2s-23.6,12.8-37,11.5c-24-2.3-33.5-17.5-44.3-25.5c-9.3-6.9-19.6,7.1-31.3,16.8c-18.4,15.2-40.8,24.5-55.2,28.8c-18.3,5.5-44.3,9.4-82-8C30.3,208.3,6,186.5,6,186.5z";
            _paint.Color = BodyColor;
            // The body is filled without a stroke, so it overlaps the thickened fin edge only
            // where the two shapes meet.
            _paint.Style = SKPaintStyle.Fill;
            _path.Reset();
            _path.Dispose();
            _path = SKPath.ParseSvgPathData(bodyData);
            _canvas.DrawPath(_path, _paint);
            _paint.Color = SKColors.White;
            _canvas.DrawCircle(36.7f, 169.3f, 11.1f, _paint);
            _paint.Color = SKColor.Parse("#3A3A3A");
            _canvas.DrawCircle(36.0f, 168.4f, 5.3f, _paint);

            _paint.Color = TextureColor;
            string[] mask = {
                "M69.2,291.7c25.5-2,42.3-54.4,37.5-117.1c-2.1-27.7-8.1-52.8-16.3-72C80,78.3,66,63.4,51.8,64.5c-17,1.3-2.8,17.7,11.4,50.2c7.2,16.4,15.9,40.4,17.5,61.4C85.5,238.8,43.7,293.6,69.2,291.7z",
                "M134.9,256c25.1-10,36.6-73.2,25.6-120.3C146.3,74.4,120.1,27.2,94.9,31.6s28.9,46.2,39.9,108.2C145.9,201.8,111.1,265.4,134.9,256z",
                "M186.4,248c17.5-2,26.7-47.7,20.5-102.1c-6.2-54.4-25.5-96.8-43-94.8c-17.5,2,18.9,42.1,25.2,96.4C195.3,201.9,168.9,250,186.4,248z"
            };

            // The extra Save lets the body clip be undone alone, while the outer transform from
            // Draw stays in place.
            _canvas.Save();
            using var clipPath = SKPath.ParseSvgPathData(bodyData);
            // Intersecting with the body outline keeps the texture stripes inside the body; the
            // last argument turns on antialiasing for the clip edge.
            _canvas.ClipPath(clipPath, SKClipOperation.Intersect, true);
            foreach (string maskData in mask)
            {
                _path.Reset();
                _path.Dispose();
                _path = SKPath.ParseSvgPathData(maskData);
                _canvas.DrawPath(_path, _paint);
            }
            _canvas.Restore();
        }

        /// <summary>
        /// Fins first, then the body over them, then stripes clipped to the body, and finally the
        /// eye drawn after Restore, so the eye is not clipped.
        /// </summary>
        private void DrawTangFish()
        {
            string fin = "M52.5,186.5c0,0-29.5,11.3-39.5,5.7c-10-5.7-5-20.7-4.3-31.3c0.7-10.7-13.3-32.7-3.3-37c10-4.3,47.2,9,47.2,9v55.3";
            _paint.Color = FinColor;
            _paint.Style = SKPaintStyle.Fill;
            UpdatePath(fin);
            fin = "M68.3,237.2c0,0,8.7,25.2,55.7,20.5c47-4.8,84.3-25.5,84.3-25.5L68.3,237.2z";
            UpdatePath(fin);
            fin = "M69.9,77.8c0,0-11.7-28.7,2.7-33.7s33,2.7,51.7,2.7s40.3-7.4,55.7-4.4s38.6,9.3,38.6,20.3s-4.6,23.4-4.6,23.4L69.9,77.8z";
            UpdatePath(fin);

            string data = "M227.3,72.8c34.3,11.7,49.3,67.7,53.3,70.3c2.8,1.8,41.1,19-4.3,63s-166,38-206.3,38.6s-36.6-21.9-36.6-21.9L51.5,99.1c4.8-24.5-7.3-32.9,91.1-37.3C142.6,61.8,189.2,59.9,227.3,72.8z";
            // UpdatePath keeps the Fill style set for the fins, so the body is filled.
            _paint.Color = BodyColor;

            UpdatePath(data);

            // Texture Tang fish
            _paint.Color = TextureColor;
            string[] mask = {
                "M183.5,59.5c0,0,13,9.4,9.1,45.7s-16.1,69-16.1,69s21-25.5,30.9-48.6c21.1-49.4,1.5-59.8-1.1-62.5S183.5,59.5,183.5,59.5z",
                "M78.6,65.5c0,0,14.6,17.2,12.3,46.8s-7.3,40.4-7.3,40.4s24.7-29.7,23.9-57.4S93.4,64.4,93.4,64.4L78.6,65.5z",
                "M128.5,60.8c0,0,14.1,17.2,11.1,68.7c-1.9,33.8-5.2,39-5.2,39s16.9-26.8,23-48.5c8.1-28.7,5.3-42-1-54.2S128.5,60.8,128.5,60.8"
            };

            // The clip path is disposed when the using block ends, but the clip is already applied
            // to the canvas and stays in force until Restore.
            _canvas.Save();
            using (var clipPath = SKPath.ParseSvgPathData(data))
            {
                _canvas.ClipPath(clipPath, SKClipOperation.Intersect, true);
                foreach (var tmask in mask)
                {
                    UpdatePath(tmask);
                }
            }
            
            _canvas.Restore();

            // Drawn after the body and texture so the eye stays visible on top.
            _paint.Color = SKColor.Parse("#0F1617");
            _canvas.DrawCircle(260.8f, 156.1f, 7.6f, _paint);
        }

        /// <summary>
        /// Fin, body, then three texture polygons clipped to the body, with the eye drawn last and
        /// outside the clip.
        /// </summary>
        private void DrawClayFish()
        {
            string fin = "M226.3,174.4c0,0,33.6-24.4,48.4-26c11.1-1.3,18.4,4,10.7,16.7c-7.9,13.1-26.2,28-11.2,37.2c8,4.9,32.3,0.8,17,15.6c-5.1,5-14.2,9.1-26.2,8.6c-14.1-0.6-31.3-9.3-41.4-14.7L226.3,174.4z";
            _paint.Color = FinColor;
            _paint.Style = SKPaintStyle.Fill;
            UpdatePath(fin);

            string body = "M186.2,81.9c0,0,15.5,12,26,35c10.5,22.9,21,55.2,19.4,76.6s-8.8,39.6-22.7,48.6c-13.9,8.9-55.8,21.4-112.6,15.5S3.9,241.2,3.9,226.1c0-11.5,3-18.7,15.4-33.8c0,0,4.1-24,8.6-38.5c4.3-13.9,13-54.4,63.5-89.4s99.1-24.1,124.8-10.1s37.7,24.1,50.5,38.1s18.7,22.5,18.7,22.5S227,71,186.2,81.9z";
            _paint.Color = BodyColor;
            _paint.Style = SKPaintStyle.Fill;
            UpdatePath(body);

            //Texture Stiple
            var alt = false;
            // Each string is a list of polygon points given to the project's CreatePolygon
            // extension.
            string[] maskTris = {
                "140.1,41.3 217.3,196.3 238.3,244.1 169.1,255 111.6,47.1",
                "112.4,46.9 171.5,261.4 112.4,261.4 97.2,53.9",
                "57.9,84.3 97.2,264.3 113.2,264.3 97.2,53.9"};

            using (var clipPath = SKPath.ParseSvgPathData(body))
            {
                _canvas.Save();
                _canvas.ClipPath(clipPath, SKClipOperation.Intersect, true);

                foreach (string tmask in maskTris)
                {
                    // alt flips after every polygon, so the first and third use TextureColor and
                    // the second uses the AdjustColorBrightness variant.
                    _paint.Color = alt ? AdjustColorBrightness(TextureColor, 10, true) : TextureColor;
                    _path.CreatePolygon(tmask);
                    _canvas.DrawPath(_path, _paint);
                    alt = !alt;
                }
                // Removes the body clip before the eye is drawn.
                _canvas.Restore();
            }

            // EYE
            _paint.Color = SKColor.Parse("#2A3030");
            _canvas.DrawCircle(46.7f, 208.8f, 7.0f, _paint);
        }

        /// <summary>
        /// Layers partly transparent hat shapes, then the tentacles in one color, then a
        /// translucent body on top; WithAlpha on each color gives the see-through look.
        /// </summary>
        private void DrawJellyFish()
        {
            // Hat 
            _paint.Color = SKColor.Parse("#C93995").WithAlpha(Util.ConvertFloatToAlpha(0.7f));
            // Only the color is set here, so fill style and antialiasing come from the paint
            // created in Draw.
            string hat = "M170,44c-0.1,11.7-18.6,2.1-40.5,3.9c-22.2,1.9-38.4,17.1-40.3,5.6C87.4,42,99.2,20.7,126.5,17C156.3,13,170.1,32.2,170,44z";
            UpdatePath(hat);
            _paint.Color = SKColor.Parse("#24141F");
            hat = "M173.6,60.5c0.4,6.4-12.4,11.9-37.7,16.2c-34.7,5.9-41.7-0.2-42.4-6.6C93,63.7,99,56.2,133.1,52.2C165,48.5,173.1,52.7,173.6,60.5z M133.3,54.1c-31.8,3.6-37.5,10-37,15.3c0.5,5.3,7,10.4,39.4,5.1c23.6-3.8,35.6-8.5,35.2-13.9C170.4,54.1,162.9,50.7,133.3,54.1z";
            UpdatePath(hat);
            _paint.Color = SKColor.Parse("#8F3D78").WithAlpha(Util.ConvertFloatToAlpha(0.5f));
            hat = "M178.9,36.5c7.1,19.1,7.1,38.5-45.9,48.3c-35.8,6.6-52.6-4-55.2-24.3c-2.6-20.3,14.5-46.8,47.7-52.4C152.6,3.6,172,17.9,178.9,36.5z";
            UpdatePath(hat);
            _paint.Color = SKColor.Parse("#CCC2CA").WithAlpha(Util.ConvertFloatToAlpha(0.7f));
            hat = "M114.8,17.3c0,0,20.6,16.3,34.4,12s9.2-7.2,9.2-7.2S143,3.3,114.8,17.3z";
            UpdatePath(hat);

            // Tentacles
            string[] tentacles = new string[] {
                "M135.6,68.3c0-1.9-1.5-3.4-3.4-3.4s-3.4,1.5-3.4,3.4l0,0c0,0,0,48.1,13.3,79.8c9.9,23.6,28,45.2,44.8,65.8c18.5,22.6,31.7,78.8,31.7,78.8s-6.4-52.2-28.9-81.1c-20.4-26.3-24-31.5-29.3-40.4c-8.9-15.2-14.7-24.5-18.7-42.6C134.8,98,135.6,68.3,135.6,68.3L135.6,68.3z",
                "M152.2,64.9c0-1.7-1.4-3.1-3.1-3.1s-3.1,1.4-3.1,3.1l0,0c0,0,1.8,41.6,9.4,68.4c5.9,21,20.7,45.8,35.9,61.4c0,0-21.1-28-29.1-57.5C152.4,100.7,152.2,64.9,152.2,64.9L152.2,64.9z",
                "M118.2,70.7c0-1.9-1.5-3.5-3.5-3.5s-3.5,1.5-3.5,3.5v0.5c0,0,3.4,73.2,23.4,107.2c14.2,24.1,33.5,43.6,43.9,59.4c10.4,15.9,10.7,45.2,10.7,45.2s1.9-31.6-10.6-51.8c-9.2-14.9-28.6-38.7-34.6-48.4c-7.4-12.1-13.7-24.8-19.2-52.5C118.8,99.7,118.2,70.7,118.2,70.7L118.2,70.7z",
                "M170.5,63c0-1.9-1.5-3.5-3.5-3.5s-3.5,1.5-3.5,3.5l0,0c0,0,1.6,43.9,12.7,74.1c6.6,17.7,22.2,40.7,30.2,55.9c9.9,18.7,15.9,51.2,15.9,51.2s-3.6-38.2-13.3-56.4c-9.9-18.7-20.8-33.4-27.6-52.5c-5.4-15.3-7.8-32.1-9.1-43.7C169.7,68.3,170.5,63,170.5,63L170.5,63z",
                "M103,72.2c0,0-0.6,33.7,3.2,57.6c3.3,20.7,8.8,35.1,16.6,50.6c8.7,17.3,32.6,50.4,32.6,50.4s-21.4-21.4-41.3-59.3S96.8,72.2,96.8,72.2l0,0c0-1.7,1.4-3.1,3.1-3.1S103,70.5,103,72.2L103,72.2z"};
            // All five tentacles share one color, so it is set once before the loop.
            _paint.Color = SKColor.Parse("#E22F5E");
            foreach (string tentacle in tentacles)
            {
                UpdatePath(tentacle);
            }

            // The body is drawn last and is translucent, so tentacle roots under it still show
            // through.
            _paint.Color = SKColor.Parse("#AC2080").WithAlpha(Util.ConvertFloatToAlpha(0.7f));
            string body = "M115.8,55.5c-0.5-3.9,4.3-5.9,4.3-5.9s3.3-1.5,8.4-2c5.1-0.5,8.1-1.4,14.4,0.8c6.3,2.2-0.9,12-0.9,12s4.9,0.5,5.2,5c0.3,4.5-0.1,7.4-2.7,7.2c-2.6-0.2-1.9-0.6-1.9-0.6l-0.7,0.3c0,0,2.3,2.2,0.5,3.9c-1.9,1.7-3.6,1.4-3.6,1.4s3.6-1.5,4.9,0.9c1.3,2.4-1,3.4-1,3.4s4.6-2.4,4.6,0.7c0,3.1,1.1,2.3-1.7,4.1c0,0,3,2.9-0.2,2.8c-3.3-0.1-3.8-0.6-3.8-0.6s2.9,2.4,0.8,4.3c-2.1,1.9-2.6,0-2.6,0l-0.2,2.8l-2.8-1.7l4.1,4.3l0.5,4.2l1.7,0.7c0,0-1.5-2.6,1.9-3.3s5.3-2.7,6.6-1.2c1.3,1.5,0.8,3.1,0.8,3.1s2.4-3.5,3-1c0.6,2.4-1.4,5-1.4,5s0.5,1.3,3.5,1.2c3-0.1,4.1,3.7,4.1,3.7s-2,2,0,5s2.3,0.8,2.8,1.3c0.5,0.5,2.4,1.7,0,3.7c-2.4,2-1.4,0-1.4,0l0.6,4.9c0,0-0.1,1.9-4.1,1.7c-3.9-0.1-3.5,1.9-3.5,1.9l3.6,2.7l4.3-1.3c0,0,2.5,0.5,1.7,2.6c-0.8,2.1-5.1,3.4-5.1,3.4s-0.3-1.9-0.9,0.7c-0.6,2.6-0.8,4.6-0.8,4.6s-4.1,0.9-0.5,1.2c3.6,0.2,6.7,2.3,6.7,2.3l-0.3,2.2c0,0,2.1-2.1,2.9,0c0.8,2.1,0.2,4.5,2.2,6.6c2,2.1,6.2-0.2,6,4.3c-0.1,4.5-0.8,5.9-0.8,5.9h-1.2c0,0-1.2-1.5-2.1-2.8c-0.9-1.3-5-2.6-4.5-3.9c0.5-1.4-3.7-2.1-3.7-3.9c0-1.9,0-2.7-1.3-2c-1.3,0.7-2.4,0.9-2.4,0.9l-0.7,3.4c0,0,1.3-0.8-1-1.5c-2.3-0.7-2.4-2.3-2.1-3.3s-2.4-2.1-2.4-2.1s-5.7-4.1-3.8-5.2c1.9-1.2-3.8-7.3-3.8-7.3s1.2-4.8-1.8-5.5c-3-0.7-8.7-1.4-5.8-3.1c2.9-1.7,8.1-4.6,9.6-6.2c1.5-1.5,3.6-3.8,4.5-4.4c0.9-0.6-3.6-8.1-6.6-5.6c-2.9,2.6-5.4,2.9-5.4,2.9l-2.2-2.3c0,0-1.5-5.8-5.5-6.9c-3.9-1.1-7.4,0.2-6.3-4s-1.9-9.9-1.9-9.9s-3,1.5-3.7-1.6c-0.7-3.1-0.3-6.7-0.3-6.7s-0.9,2-3,1.4c-2.1-0.6-7.1-6.4-5.9-7.8s4.1-5.6,7.6-5.9c3.5-0.3-6.3-1.4-1.5-5.7C122.3,61.3,116.2,59.4,115.8,55.5z";

            UpdatePath(body);
        }

        /// <summary>
        /// Replaces the current path with parsed SVG data and draws it with the current paint, so
        /// callers set color and style first.
        /// </summary>
        private void UpdatePath(string pathData)
        {
            _path?.Dispose();
            _path = SKPath.ParseSvgPathData(pathData);
            _canvas.DrawPath(_path, _paint);
        }
        /// <summary>
        /// Releases the path and paint from the last Draw; the canvas is not owned by the fish.
        /// </summary>
        public void Dispose()
        {
            _path?.Dispose();
            _paint?.Dispose();
        }
    }
}
