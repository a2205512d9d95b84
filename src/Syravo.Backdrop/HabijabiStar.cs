/*
 * Renders a wallpaper of star shapes with SkiaSharp and saves it. The constructor builds the
 * paints and then runs Create, which paints a background and draws one of five star layouts picked
 * by Type. It then snapshots the surface and hands the encoded image to SaveWallpaper under
 * SaveName. Sizes are unit times ScaleUp of a random integer, and positions come from RanPosition
 * over Width and Height, so each run differs. Every layout reports PaintFour through PaintNotUsed,
 * since none of them draws with it.
 */
namespace Syravo.Backdrop
{
    using SkiaSharp;
    using Syravo.Auxiliary;
    using Syravo.Core;

    public class HabijabiStar : WallpaperCreator, IWallpaperCreator
    {
        /// <summary>
        /// ContructPaints is called before Create, which reads PaintThree. Constructing an instance
        /// therefore renders and saves one wallpaper with no further call.
        /// </summary>
        public HabijabiStar(WallpaperOptions options) :
            base(options)
        {
            this.ContructPaints();
            this.Create();
        }

        public void Create()
        {
            // The surface is disposed when this block ends, so the snapshot and encode at the
            // bottom have to stay inside it.
            using (SKSurface generatedWallpaperSurface = SKSurface.Create(this.SurfaceInfo))
            {
                SKCanvas generatedWallpaperCanvas = generatedWallpaperSurface.Canvas;

                // Clear resets the canvas, and DrawPaint then covers every pixel with the
                // background paint. A Type with no matching case leaves only this background in
                // the saved image.
                generatedWallpaperCanvas.Clear();

                SKPaint BackgroundPaint = this.CreateBackgroundPaint();
                generatedWallpaperCanvas.DrawPaint(BackgroundPaint);

                int randomColor = RandomValues.RandInt(2, 6);
                switch (this.Type)
                {
                    case 1:
                        int starCount = RandomValues.RandInt(5, 11);
                        for (int i = 0; i < starCount; i++)
                        {
                            // The nested conditionals call Switcher up to four times in turn and
                            // stop at the first false. False at once gives translucent
                            // SolidBrushFill, then translucent PaintThree, then a PaintThree
                            // stroke, then a stroke over translucent PaintThree. Four trues give a
                            // SolidBrushFill stroke.
                            SKPaint paint = this.Switcher() ? this.Switcher() ? this.Switcher() ? this.Switcher() ? this.RePaintWithStroke(Paints.SolidBrushFill, this.unit * this.ScaleUp(RandomValues.RandInt(2, 6))) : this.RePaintWithStroke(this.RePaintWithAlpha(this.PaintThree, 30, 120), this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithStroke(this.PaintThree, this.unit * this.ScaleUp(RandomValues.RandInt(2, 6))) : this.RePaintWithAlpha(this.PaintThree, 40, 160) : this.RePaintWithAlpha(Paints.SolidBrushFill, 40, 160);
                            // The star radius is scaled the same way as the stroke widths, so
                            // shapes and outlines grow together with unit and ScaleUp.
                            float r = this.unit * this.ScaleUp(RandomValues.RandInt(10, 60));
                            var position = RandomValues.RanPosition(this.Width, this.Height);
                            var star = new SKPath();
                            GeometryFactory.CreateStar(r, position, star);
                            generatedWallpaperCanvas.DrawPath(star, paint);

                            // When Switcher is true, a second star is drawn at the same position
                            // with three quarters of the radius (r = 40 becomes 30). It uses
                            // either the same paint or a shade of that paint's color with a byte
                            // from RandInt(40, 60).
                            if (this.Switcher())
                            {
                                r -= r / 4f;
                                GeometryFactory.CreateStar(r, position, star);
                                generatedWallpaperCanvas.DrawPath(star, this.Switcher() ? paint : MaterialPaints.CreatePaintShade(paint.Color, (byte)RandomValues.RandInt(40, 60)));
                            }
                        }

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 2:
                        // Each group is a set of concentric stars at one position, shrinking step
                        // by step from triad.
                        var triadCount = RandomValues.RandInt(2, 5);
                        for (int i = 0; i < triadCount; i++)
                        {
                            SKPaint paint = this.Switcher() ? this.Switcher() ? this.Switcher() ? this.Switcher() ? this.RePaintWithStroke(Paints.SolidBrushFill, this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithStroke(this.RePaintWithAlpha(this.PaintThree, 30, 80), this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithStroke(this.PaintThree, this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithAlpha(this.PaintThree, 40, 80) : this.RePaintWithAlpha(Paints.SolidBrushFill, 40, 80);
                            // The start radius is drawn between Width / 12 and Width / 10 before
                            // unit and ScaleUp apply. For Width 1920 the bounds are 160 and 192.
                            float triad = this.unit * this.ScaleUp(RandomValues.RandInt(this.Width / 12, this.Width / 10));
                            var position = RandomValues.RanPosition(this.Width, this.Height);
                            float stars = RandomValues.RandInt(4, 11);
                            // proportion is one step, so the last star drawn has radius
                            // proportion. With triad 100 and stars 5 the radii are 100, 80, 60, 40
                            // and 20.
                            float proportion = triad / stars;
                            for (int x = 0; x < stars; x++)
                            {
                                var star = new SKPath();
                                GeometryFactory.CreateStar(triad, position, star);
                                generatedWallpaperCanvas.DrawPath(star, paint);
                                triad -= proportion;
                            }
                        }

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 3:
                        // This is an optional scatter of 50 small squares drawn before the star
                        // groups. Each square is centered on position with side r; for r = 2 it
                        // spans position.X − 1 to position.X + 1.
                        if (this.Switcher())
                        {
                            for (int i = 0; i < 50; i++)
                            {
                                float r = this.unit * this.ScaleUp(RandomValues.RandInt(1, 4));
                                var position = RandomValues.RanPosition(this.Width, this.Height);
                                generatedWallpaperCanvas.DrawRect(new SKRect(position.X - r / 2, position.Y - r / 2, position.X + r / 2, position.Y + r / 2), this.RePaintWithAlpha(this.Switcher() ? Paints.SolidBrushFill : this.PaintThree, 50, 200));
                            }
                        }

                        // triadCount has no var here because a local declared in one switch
                        // section is in scope for the whole switch block. It is reassigned, not
                        // redeclared.
                        triadCount = RandomValues.RandInt(2, 5);
                        for (int i = 0; i < triadCount; i++)
                        {
                            // This is the same selection chain as Type 2 with the stroke colors
                            // changed. The four-true and one-false stroke branches use PaintThree,
                            // and the alpha-then-stroke branch uses SolidBrushFill.
                            var paint = this.Switcher() ? this.Switcher() ? this.Switcher() ? this.Switcher() ? this.RePaintWithStroke(this.PaintThree, this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithStroke(this.RePaintWithAlpha(Paints.SolidBrushFill, 30, 80), this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithStroke(this.PaintThree, this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithAlpha(this.PaintThree, 40, 80) : this.RePaintWithAlpha(Paints.SolidBrushFill, 40, 80);
                            float triad = this.unit * this.ScaleUp(RandomValues.RandInt(this.Width / 12, this.Width / 10));
                            var position = RandomValues.RanPosition(this.Width, this.Height);
                            float stars = RandomValues.RandInt(4, 11);
                            float proportion = triad / stars;
                            for (int x = 0; x < stars; x++)
                            {
                                var star = new SKPath();
                                GeometryFactory.CreateStar(triad, position, star);
                                generatedWallpaperCanvas.DrawPath(star, paint);
                                triad -= proportion;
                            }
                        }

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 4:
                        // Type 4 repeats Type 3, except that each star in a group picks its paint
                        // again. It uses either the group's paint or a shade of its color with a
                        // byte from RndByte(40, 80).
                        if (this.Switcher())
                        {
                            for (int i = 0; i < 50; i++)
                            {
                                float r = this.unit * this.ScaleUp(RandomValues.RandInt(1, 4));
                                var position = RandomValues.RanPosition(this.Width, this.Height);
                                generatedWallpaperCanvas.DrawRect(new SKRect(position.X - r / 2, position.Y - r / 2, position.X + r / 2, position.Y + r / 2), this.RePaintWithAlpha(this.Switcher() ? Paints.SolidBrushFill : this.PaintThree, 50, 200));
                            }
                        }

                        triadCount = RandomValues.RandInt(2, 5);
                        for (int i = 0; i < triadCount; i++)
                        {
                            var paint = this.Switcher() ? this.Switcher() ? this.Switcher() ? this.Switcher() ? this.RePaintWithStroke(this.PaintThree, this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithStroke(this.RePaintWithAlpha(Paints.SolidBrushFill, 30, 80), this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithStroke(this.PaintThree, this.unit * this.ScaleUp(RandomValues.RandInt(2, 8))) : this.RePaintWithAlpha(this.PaintThree, 40, 80) : this.RePaintWithAlpha(Paints.SolidBrushFill, 40, 80);
                            float triad = this.unit * this.ScaleUp(RandomValues.RandInt(this.Width / 12, this.Width / 10));
                            var position = RandomValues.RanPosition(this.Width, this.Height);
                            float stars = RandomValues.RandInt(4, 11);
                            float proportion = triad / stars;
                            for (int x = 0; x < stars; x++)
                            {
                                var star = new SKPath();
                                GeometryFactory.CreateStar(triad, position, star);
                                generatedWallpaperCanvas.DrawPath(star, this.Switcher() ? paint : MaterialPaints.CreatePaintShade(paint.Color, RandomValues.RndByte(40, 80)));
                                triad -= proportion;
                            }
                        }

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 5:
                        // Type 5 scatters 50 single stars with no nesting, each one filled with
                        // translucent SolidBrushFill or PaintThree.
                        for (int i = 0; i < 50; i++)
                        {
                            float r = this.unit * this.ScaleUp(RandomValues.RandInt(3, 11));
                            var position = RandomValues.RanPosition(this.Width, this.Height);
                            var star = new SKPath();
                            GeometryFactory.CreateStar(r, position, star);
                            generatedWallpaperCanvas.DrawPath(star, this.RePaintWithAlpha(this.Switcher() ? Paints.SolidBrushFill : this.PaintThree, 50, 200));
                        }

                        this.PaintNotUsed(PaintTypes.PaintFour);
                        break;
                }

                // The snapshot captures everything drawn so far. Encode turns it into image bytes,
                // which SaveWallpaper stores under SaveName.
                using var snapshot = generatedWallpaperSurface.Snapshot();
                this.SaveWallpaper(snapshot.Encode(), this.SaveName);
            }
        }
    }
}
