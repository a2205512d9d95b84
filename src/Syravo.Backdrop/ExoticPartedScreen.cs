/*
 * Renders one randomised wallpaper with SkiaSharp: construction builds the shared paints, then
 * Create draws onto an offscreen surface, encodes a snapshot and saves it under SaveName. Type
 * selects one of seven shape drawers, with odd values over a solid background and even values over
 * a gradient. Each drawer centres its circles on a horizon line that Create derives from Height
 * and Scale. Most drawers vary colours by subtracting per-channel offsets that double after every
 * circle, so successive circles drift away from a base colour. For known Type values Create then
 * covers the band below the horizon, and it may scatter small circles above it.
 */
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syravo.Backdrop
{
    /// <summary>
    /// Creating an instance renders and saves a wallpaper at once, because the constructor calls
    /// Create; calling Create again draws and saves another one.
    /// </summary>
    public class ExoticPartedScreen : WallpaperCreator, IWallpaperCreator
    {
        public ExoticPartedScreen(WallpaperOptions options) : base(options)
        {
            // Paints must exist before Create runs, since the drawing reads base-class paints such
            // as PaintTwo, PaintThree and PaintFour.
            ContructPaints();
            Create();
        }

        public void Create()
        {
            using (var surface = SKSurface.Create(SurfaceInfo))
            {
                var skCanvas = surface.Canvas;
                // Clear with no colour leaves the surface transparent, which is what remains if
                // Type matches no case and no background is painted.
                skCanvas.Clear();
                // Width 1200 and Scale 4 give 100 or 75. DrawTwoCirlce ignores this value and
                // computes its own radius.
                float radius = Switcher() ? Width / (3.0f * Scale) : Width / (4.0f * Scale);
                // The horizon sits Height / Scale above the bottom, for example 750 for Height
                // 1000 and Scale 4. Circles are centred on it, and backRect covers the band
                // beneath.
                float horizonY = Height - Height / Scale;
                SKRect backRect = new SKRect(0, horizonY, Width, Height);
                // circleRad is never reassigned, so the small circles at the end scale from the
                // same radius the drawers started with.
                float circleRad = radius;

                // Each pair of cases shares a drawer: the odd value paints a solid background and
                // the even value a gradient. Types 3 to 14 then cover the band below the horizon
                // with the PaintThree paint from RePaintWithAlpha and report PaintFour through
                // PaintNotUsed. Types 1 and 2 draw the PaintFour band inside DrawTwoCirlce
                // instead. Any other Type draws no background or shape.
                switch (Type)
                {
                    case 1:
                        SKPaint backgroundPaint = CreateSolidBackground();
                        skCanvas.DrawPaint(backgroundPaint);
                        DrawTwoCirlce(skCanvas, horizonY, backRect);
                        break;
                    case 2:
                        SKPaint backgroundPaint2 = CreateGradientBackground();
                        skCanvas.DrawPaint(backgroundPaint2);
                        DrawTwoCirlce(skCanvas, horizonY, backRect);
                        break;
                    case 3:
                        SKPaint backgroundPaint3 = CreateSolidBackground();
                        skCanvas.DrawPaint(backgroundPaint3);
                        DrawStackedCircles(skCanvas, radius, horizonY);
                        // Drawn after the circles, so it lies over the parts of them below the
                        // horizon.
                        skCanvas.DrawRect(backRect, RePaintWithAlpha(PaintThree, 100, 220));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 4:
                        SKPaint backgroundPaint4 = CreateGradientBackground();
                        skCanvas.DrawPaint(backgroundPaint4);
                        DrawStackedCircles(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(backRect, RePaintWithAlpha(PaintThree, 100, 220));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 5:
                        SKPaint backgroundPaint5 = CreateSolidBackground();
                        skCanvas.DrawPaint(backgroundPaint5);
                        DrawStackedCircleSkewed(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(backRect, RePaintWithAlpha(PaintThree, 50, 170));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 6:
                        SKPaint backgroundPaint6 = CreateGradientBackground();
                        skCanvas.DrawPaint(backgroundPaint6);
                        DrawStackedCircleSkewed(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(backRect, RePaintWithAlpha(PaintThree, 50, 170));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 7:
                        SKPaint backgroundPaint7 = CreateSolidBackground();
                        skCanvas.DrawPaint(backgroundPaint7);
                        StackedCircleProjection(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(backRect, RePaintWithAlpha(PaintThree, 50, 170));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 8:
                        SKPaint backgroundPaint8 = CreateGradientBackground();
                        skCanvas.DrawPaint(backgroundPaint8);
                        StackedCircleProjection(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(backRect, RePaintWithAlpha(PaintThree, 50, 170));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 9:
                        SKPaint backgroundPaint9 = CreateSolidBackground();
                        skCanvas.DrawPaint(backgroundPaint9);
                        StackedCircleEye(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(backRect, RePaintWithAlpha(PaintThree, 50, 170));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 10:
                        SKPaint backgroundPaint10 = CreateGradientBackground();
                        skCanvas.DrawPaint(backgroundPaint10);
                        StackedCircleEye(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(backRect, RePaintWithAlpha(PaintThree, 50, 170));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 11:
                        SKPaint backgroundPaint11 = CreateSolidBackground();
                        skCanvas.DrawPaint(backgroundPaint11);
                        DrawSpiralCircle(skCanvas, radius, horizonY);
                        // This is the same rectangle as backRect, rebuilt from the same values.
                        skCanvas.DrawRect(new SKRect(0, horizonY, Width, Height), RePaintWithAlpha(PaintThree, 70, 150));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 12:
                        SKPaint backgroundPaint12 = CreateGradientBackground();
                        skCanvas.DrawPaint(backgroundPaint12);
                        DrawSpiralCircle(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(new SKRect(0, horizonY, Width, Height), RePaintWithAlpha(PaintThree, 70, 150));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 13:
                        SKPaint backgroundPaint13 = CreateSolidBackground();
                        skCanvas.DrawPaint(backgroundPaint13);
                        DrawShadedSpiralCircle(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(new SKRect(0, horizonY, Width, Height), RePaintWithAlpha(PaintThree, 60, 160));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                    case 14:
                        SKPaint backgroundPaint14 = CreateGradientBackground();
                        skCanvas.DrawPaint(backgroundPaint14);
                        DrawShadedSpiralCircle(skCanvas, radius, horizonY);
                        skCanvas.DrawRect(new SKRect(0, horizonY, Width, Height), RePaintWithAlpha(PaintThree, 60, 160));
                        PaintNotUsed(PaintTypes.PaintFour);
                        break;
                }

                // Two independent optional groups of small circles follow. Each circle is placed
                // in the middle half of the width, with y between Height / 5 and Height / 2. With
                // circleRad 100 the first group uses radius 10 or about 8.3.
                if (Switcher())
                {
                    int numberOfLittleCircle = RandomValues.RandInt(6, 11);
                    for (int i = 0; i < numberOfLittleCircle; i++)
                    {
                        // Each circle chooses separately between the plain SolidBrushFill and the
                        // alpha-adjusted paint.
                        SKPaint circlePaint = Switcher() ? Paints.SolidBrushFill : RePaintWithAlpha(Paints.SolidBrushFill, 100, 140);
                        var position = RandomValues.RanPosition(Width / 4, Width - Width / 4, Height / 5, Height / 2);

                        float actualCircleRad = Switcher() ? circleRad / 10 : circleRad / 12;

                        skCanvas.DrawCircle(position.X, position.Y, actualCircleRad, circlePaint);
                    }
                }

                if (Switcher())
                {
                    int numberOfLittleCircle = RandomValues.RandInt(2, 5);
                    for (int i = 0; i < numberOfLittleCircle; i++)
                    {
                        SKPaint circlePaint = Switcher() ? Paints.SolidBrushFill : RePaintWithAlpha(Paints.SolidBrushFill, 100, 140);
                        var position = RandomValues.RanPosition(Width / 4, Width - Width / 4, Height / 5, Height / 2);

                        // With circleRad 100 this group's radius is about 11.1 or 9.1, slightly
                        // larger than the first group's.
                        float actualCircleRad = Switcher() ? circleRad / 9 : circleRad / 11;

                        skCanvas.DrawCircle(position.X, position.Y, actualCircleRad, circlePaint);
                    }
                }

                // The snapshot is taken after all drawing and disposed after encoding. Encode with
                // no arguments uses Skia's default PNG format.
                using var snapshot = surface.Snapshot();
                SaveWallpaper(snapshot.Encode(), SaveName);
            }
        }

        /// <summary>
        /// Draws two mirrored fans of shrinking circles, one clipped above the horizon and one
        /// below it. All circles are shaded from one random base colour.
        /// </summary>
        private void DrawShadedSpiralCircle(SKCanvas myCanvas, float circleRad, float horizonY)
        {

            List<SKPaint> circlePaints = new List<SKPaint>();
            int colorCommand = 0;
            int numberOfCircles = Switcher() ? 4 : 6;
            // The step stays fractional here, so the last radius is exactly circleRad /
            // numberOfCircles, for example 25 of 100 with four circles.
            float decreaseValue = circleRad / numberOfCircles;
            int midpoint = Width / 2;

            float startCirlceRad = circleRad;



            byte alphaChannel = colorCommand != 0 ? RandomValues.RndByte(100, 150) : (byte)255;

            myCanvas.Save();

            // The first pass is clipped to the area above the horizon, so only the upper half of
            // each circle centred on it shows.
            using var cliprct = new SKRegion();
            cliprct.SetRect(new SKRectI(0, 0, Width, (int)horizonY));
            myCanvas.ClipRegion(cliprct, SKClipOperation.Intersect);
            // Only the red, green and blue of this base colour are used, because each paint below
            // is built opaque from those channels.
            SKColor chooserColor = new SKColor(RandomValues.RndByte(),
               RandomValues.RndByte(),
                RandomValues.RndByte(), alphaChannel);

            int redChannel = 0;
            int greenChannel = 0;
            int blueChannel = 0;

            // Picks which channels darken: red, green or blue alone by RndByte(25, 40), green and
            // blue together, or all three by RndByte(5, 10). A value outside 1 to 5 leaves every
            // offset at zero, so all circles get the base colour.
            int colorChoose = RandomValues.RandInt(1, 6);
            switch (colorChoose)
            {
                case 1:
                    redChannel = RandomValues.RndByte(25, 40);
                    break;
                case 2:
                    greenChannel = RandomValues.RndByte(25, 40);
                    break;
                case 3:
                    blueChannel = RandomValues.RndByte(25, 40);
                    break;
                case 4:
                    greenChannel = RandomValues.RndByte(25, 40);
                    blueChannel = RandomValues.RndByte(25, 40);
                    break;
                case 5:
                    redChannel = RandomValues.RndByte(5, 10);
                    greenChannel = RandomValues.RndByte(5, 10);
                    blueChannel = RandomValues.RndByte(5, 10);
                    break;
            }

            for (int i = 0; i < numberOfCircles; i++)
            {
                // Offsets are subtracted and clamped at zero before the byte cast, so a channel
                // stops at 0 instead of wrapping.
                SKPaint colorPaint = new SKPaint()
                {
                    Color = new SKColor((byte)Math.Max(0, chooserColor.Red - redChannel), (byte)Math.Max(0, chooserColor.Green - greenChannel), (byte)Math.Max(0, chooserColor.Blue - blueChannel)),
                    IsAntialias = true,
                    IsStroke = false,
                };
                // The paints are kept so the lower pass can reuse them in reverse order.
                circlePaints.Add(colorPaint);

                // The offset grows by how much the radius has shrunk and moves the centre left by
                // the same amount. This keeps every circle's left edge at midpoint -
                // startCirlceRad. With radius 100 and four circles, the centres are 0, 25, 50 and
                // 75 left of the middle.
                float actualCircleRad = startCirlceRad - circleRad;
                myCanvas.DrawCircle(midpoint - actualCircleRad, horizonY, circleRad, colorPaint);
                circleRad -= decreaseValue;

                // Doubling makes the shading speed up: an offset of 30 subtracts 30, 60, 120 and
                // then 240, which leaves at most 15 in that channel.
                redChannel += redChannel;
                greenChannel += greenChannel;
                blueChannel += blueChannel;

            }
            // Restoring drops this clip. The two clips are disjoint, so keeping this one would
            // hide the whole lower pass.
            myCanvas.Restore();

            myCanvas.Save();
            midpoint = Width / 2;
            circleRad = startCirlceRad;
            // After the translation, y 0 is the horizon. Skia applies a region clip in device
            // pixels, unaffected by the matrix, so the clip below still covers horizonY down to
            // Height.
            myCanvas.Translate(0, horizonY);
            using var cliprect = new SKRegion();
            cliprect.SetRect(new SKRectI(0, (int)horizonY, Width, Height));
            myCanvas.ClipRegion(cliprect, SKClipOperation.Intersect);
            // The lower circles take the upper paints in reverse, so the largest lower circle gets
            // the smallest upper circle's colour.
            int midCounter = numberOfCircles - 1;
            for (int i = 0; i < numberOfCircles; i++)
            {
                SKPaint colorPaint = circlePaints[midCounter];
                midCounter--;

                float actualCircleRad = startCirlceRad - circleRad;
                // Centres now move right by the shrinkage. The lower fan therefore shares a right
                // edge at midpoint + startCirlceRad and mirrors the upper fan.
                myCanvas.DrawCircle(midpoint + actualCircleRad, 0, circleRad, colorPaint);
                circleRad -= decreaseValue;
            }

            // Restoring also removes the translation before Create draws its band and small
            // circles.
            myCanvas.Restore();
        }

        /// <summary>
        /// Uses the same two-pass geometry as DrawShadedSpiralCircle, but each circle gets an
        /// independent random colour instead of a shade of one base colour.
        /// </summary>
        private void DrawSpiralCircle(SKCanvas myCanvas, float circleRad, float horizonY)
        {
            List<SKPaint> colorPaints = new List<SKPaint>();
            // One draw decides for all circles whether they take an alpha from RndByte(100, 150)
            // or are fully opaque.
            bool colorCommand = Switcher();
            int numberOfCircles = Switcher() ? 4 : 6;
            float decreaseValue = circleRad / numberOfCircles;

            int midpoint = Width / 2;

            float startCirlceRad = circleRad;
            myCanvas.Save();
            using var cliprct = new SKRegion();
            cliprct.SetRect(new SKRectI(0, 0, Width, (int)horizonY));
            myCanvas.ClipRegion(cliprct, SKClipOperation.Intersect);
            for (int i = 0; i < numberOfCircles; i++)
            {
                byte alphaChannel = colorCommand ? RandomValues.RndByte(100, 150) : (byte)255;
                SKPaint colorPaint = new SKPaint()
                {
                    Color = new SKColor(RandomValues.RndByte(),
                    RandomValues.RndByte(),
                    RandomValues.RndByte(), alphaChannel),
                    IsAntialias = true,
                    IsStroke = false,
                };
                colorPaints.Add(colorPaint);

                float actualCircleRad = startCirlceRad - circleRad;
                myCanvas.DrawCircle(midpoint - actualCircleRad, horizonY, circleRad, colorPaint);
                circleRad -= decreaseValue;


            }
            myCanvas.Restore();

            myCanvas.Save();
            midpoint = Width / 2;
            circleRad = startCirlceRad;
            myCanvas.Translate(0, horizonY);
            using var cliprect = new SKRegion();
            cliprect.SetRect(new SKRectI(0, (int)horizonY, Width, Height));
            myCanvas.ClipRegion(cliprect, SKClipOperation.Intersect);
            int midCounter = numberOfCircles - 1;
            for (int i = 0; i < numberOfCircles; i++)
            {
                SKPaint colorPaint = colorPaints[midCounter];
                midCounter--;

                float actualCircleRad = startCirlceRad - circleRad;
                myCanvas.DrawCircle(midpoint + actualCircleRad, 0, circleRad, colorPaint);
                circleRad -= decreaseValue;
            }

            myCanvas.Restore();
        }

        /// <summary>
        /// Draws one fan of shrinking circles that share a left edge, without clipping, so each
        /// circle is drawn whole around the horizon.
        /// </summary>
        private void StackedCircleEye(SKCanvas myCanvas, float circleRad, float horizonY)
        {
            int numberOfCircles = Switcher() ? 4 : 6;
            // The step is an integer: a radius of 100 with six circles steps by 16, giving radii
            // 100, 84, 68, 52, 36 and 20.
            int decreaseValue = (int)circleRad / numberOfCircles;
            int midpoint = Width / 2;

            float startCirlceRad = circleRad;

            int redChannel = 0;
            int greenChannel = 0;
            int blueChannel = 0;

            int colorChoose = RandomValues.RandInt(1, 6);
            switch (colorChoose)
            {
                case 1:
                    redChannel = RandomValues.RndByte(25, 40);
                    break;
                case 2:
                    greenChannel = RandomValues.RndByte(25, 40);
                    break;
                case 3:
                    blueChannel = RandomValues.RndByte(25, 40);
                    break;
                case 4:
                    greenChannel = RandomValues.RndByte(25, 40);
                    blueChannel = RandomValues.RndByte(25, 40);
                    break;
                case 5:
                    redChannel = RandomValues.RndByte(5, 10);
                    greenChannel = RandomValues.RndByte(5, 10);
                    blueChannel = RandomValues.RndByte(5, 10);
                    break;
            }


            for (int i = 0; i < numberOfCircles; i++)
            {
                SKPaint colorPaint;

                byte alphaChannel = RandomValues.RndByte(100, 198);

                // Each circle independently takes either a random colour or a ColorCreator colour
                // shaded by the current offsets. Both use an alpha from RndByte(100, 198).
                if (Switcher())
                {
                    colorPaint = new SKPaint()
                    {
                        Color = new SKColor(RandomValues.RndByte(),
                         RandomValues.RndByte(),
                          RandomValues.RndByte(), alphaChannel),
                        IsAntialias = true,
                        IsStroke = false,

                    };
                }
                else
                {
                    SKColor chooserColor = ColorCreator.CreateColor();

                    colorPaint = new SKPaint()
                    {
                        Color = new SKColor((byte)Math.Max(0, chooserColor.Red - redChannel),
                        (byte)Math.Max(0, chooserColor.Green - greenChannel),
                        (byte)Math.Max(0, chooserColor.Blue - blueChannel), alphaChannel),
                        IsAntialias = true,
                        IsStroke = false,

                    };
                }

                // As in the spiral drawers, shifting the centre left by the shrinkage keeps every
                // left edge at midpoint - startCirlceRad.
                float actualCircleRad = startCirlceRad - circleRad;
                myCanvas.DrawCircle(midpoint - actualCircleRad, horizonY, circleRad, colorPaint);
                circleRad -= decreaseValue;

                // Offsets double on every pass, even when the random branch was taken, so a shaded
                // circle's darkening depends on its position in the stack.
                redChannel += redChannel;
                greenChannel += greenChannel;
                blueChannel += blueChannel;
            }
        }

        /// <summary>
        /// Draws shrinking circles on the horizon that slide further left as they shrink, using the
        /// same colour choice as StackedCircleEye.
        /// </summary>
        private void StackedCircleProjection(SKCanvas myCanvas, float circleRad, float horizonY)
        {
            int numberOfCircles = Switcher() ? 4 : 8;
            int decreaseValue = (int)circleRad / numberOfCircles;
            int midpoint = Width / 2;

            int redChannel = 0;
            int greenChannel = 0;
            int blueChannel = 0;

            int colorChoose = RandomValues.RandInt(1, 6);
            switch (colorChoose)
            {
                case 1:
                    redChannel = RandomValues.RndByte(25, 40);
                    break;
                case 2:
                    greenChannel = RandomValues.RndByte(25, 40);
                    break;
                case 3:
                    blueChannel = RandomValues.RndByte(25, 40);
                    break;
                case 4:
                    greenChannel = RandomValues.RndByte(25, 40);
                    blueChannel = RandomValues.RndByte(25, 40);
                    break;
                case 5:
                    redChannel = RandomValues.RndByte(5, 10);
                    greenChannel = RandomValues.RndByte(5, 10);
                    blueChannel = RandomValues.RndByte(5, 10);
                    break;
            }

            for (int i = 0; i < numberOfCircles; i++)
            {
                SKPaint colorPaint;

                byte alphaChannel = RandomValues.RndByte(100, 198);

                if (Switcher())
                {
                    colorPaint = new SKPaint()
                    {
                        Color = new SKColor(RandomValues.RndByte(),
                         RandomValues.RndByte(),
                          RandomValues.RndByte(), alphaChannel),
                        IsAntialias = true,
                        IsStroke = false,

                    };
                }
                else
                {
                    SKColor chooserColor = ColorCreator.CreateColor();

                    colorPaint = new SKPaint()
                    {
                        Color = new SKColor((byte)Math.Max(0, chooserColor.Red - redChannel),
                        (byte)Math.Max(0, chooserColor.Green - greenChannel),
                        (byte)Math.Max(0, chooserColor.Blue - blueChannel), alphaChannel),
                        IsAntialias = true,
                        IsStroke = false,

                    };
                }


                // After the first circle the centre moves left by twice the step, while the radius
                // drops by one step, so each left edge moves one step further left. Radius 100
                // with four circles gives centres 0, 50, 100 and 150 left of the middle and radii
                // 100, 75, 50 and 25.
                midpoint = i == 0 ? midpoint : midpoint - (2 * decreaseValue);

                myCanvas.DrawCircle(midpoint, horizonY, circleRad, colorPaint);
                circleRad -= decreaseValue;

                redChannel += redChannel;
                greenChannel += greenChannel;
                blueChannel += blueChannel;
            }
        }

        /// <summary>
        /// Draws a stack of random translucent circles on the horizon, each of which may be nudged
        /// a little to the left.
        /// </summary>
        private void DrawStackedCircleSkewed(SKCanvas myCanvas, float circleRad, float horizonY)
        {
            int numberOfCircles = Switcher() ? 4 : 8;
            int decreaseValue = (int)circleRad / numberOfCircles;

            for (int i = 0; i < numberOfCircles; i++)
            {
                var randomPaint = new SKPaint()
                {
                    Color = new SKColor(RandomValues.RndByte(),
                    RandomValues.RndByte(),
                    RandomValues.RndByte(),
                    RandomValues.RndByte(100, 198)),
                    IsAntialias = true,
                    IsStroke = false,
                };
                // The skew is chosen per circle: either zero or RandInt(numberOfCircles,
                // numberOfCircles + numberOfCircles / 2), for example RandInt(8, 12) for eight
                // circles. This makes the stack wobble slightly off centre.
                float skew = Switcher() ? 0 : RandomValues.RandInt(numberOfCircles, numberOfCircles + numberOfCircles / 2);
                myCanvas.DrawCircle(Width / 2 - skew, horizonY, circleRad, randomPaint);
                circleRad -= decreaseValue;
            }
        }

        /// <summary>
        /// Draws concentric circles at the horizon centre, largest first, so each smaller circle is
        /// painted on top of the previous one.
        /// </summary>
        private void DrawStackedCircles(SKCanvas myCanvas, float circleRad, float horizonY)
        {
            int numberOfCircles = Switcher() ? 4 : 8;
            // Integer step: a radius of 100 with eight circles gives 12, so the radii run from 100
            // down to 16.
            int decreaseValue = (int)circleRad / numberOfCircles;
            int redChannel = 0;
            int greenChannel = 0;
            int blueChannel = 0;

            int colorChoose = RandomValues.RandInt(1, 6);
            switch (colorChoose)
            {
                case 1:
                    redChannel = RandomValues.RndByte(25, 40);
                    break;
                case 2:
                    greenChannel = RandomValues.RndByte(25, 40);
                    break;
                case 3:
                    blueChannel = RandomValues.RndByte(25, 40);
                    break;
                case 4:
                    greenChannel = RandomValues.RndByte(25, 40);
                    blueChannel = RandomValues.RndByte(25, 40);
                    break;
                case 5:
                    redChannel = RandomValues.RndByte(5, 10);
                    greenChannel = RandomValues.RndByte(5, 10);
                    blueChannel = RandomValues.RndByte(5, 10);
                    break;
            }

            for (int i = 0; i < numberOfCircles; i++)
            {
                SKPaint colorPaint;
                // When Switcher is false the circle gets a random colour with alpha from
                // RndByte(100, 198). Otherwise it takes PaintTwo's colour minus the current
                // offsets, and the three-channel SKColor makes it opaque.
                if (!Switcher())
                {
                    colorPaint = new SKPaint()
                    {
                        Color = new SKColor(RandomValues.RndByte(),
                    RandomValues.RndByte(),
                    RandomValues.RndByte(),
                    RandomValues.RndByte(100, 198)),
                        IsAntialias = true,
                        IsStroke = false,
                    };
                }
                else
                {
                    SKColor chooserColor = PaintTwo.Color;
                    colorPaint = new SKPaint()
                    {
                        Color = new SKColor((byte)Math.Max(0, chooserColor.Red - redChannel),
                        (byte)Math.Max(0, chooserColor.Green - greenChannel),
                        (byte)Math.Max(0, chooserColor.Blue - blueChannel)),
                        IsAntialias = true,
                        IsStroke = false,
                    };
                }


                myCanvas.DrawCircle(Width / 2, horizonY, circleRad, colorPaint);
                circleRad -= decreaseValue;

                // The doubling happens after every circle, including the randomly coloured ones.
                redChannel += redChannel;
                greenChannel += greenChannel;
                blueChannel += blueChannel;

            }
        }

        /// <summary>
        /// Ignores Create's radius and works out its own from Width and Scale: Width 1200 and Scale
        /// 4 give about 81.1 or 75.
        /// </summary>
        private void DrawTwoCirlce(SKCanvas myCanvas, float horizonY, SKRect rect)
        {
            float circleRad = Switcher() ? Width / (3.7f * Scale) : Width / (4.0f * Scale);

            myCanvas.DrawCircle(Width / 2, horizonY, circleRad, PaintThree);
            // This changes the shared PaintThree itself, so the new colour stays on that paint for
            // any later use, not just for the ring.
            PaintThree.Color = AdjustColorBrightness(PaintThree.Color, 10, true);
            // The ring uses the paint that RePaintWithStroke returns for circleRad / 2 truncated
            // to an int, for example 40 for a radius of 81.1. The filled circle underneath keeps
            // the earlier colour.
            myCanvas.DrawCircle(Width / 2, horizonY, circleRad, RePaintWithStroke(PaintThree, (int)(circleRad / 2f)));

            // Types 1 and 2 depend on this band, because Create draws no PaintThree band for them.
            myCanvas.DrawRect(rect, RePaintWithAlpha(PaintFour, 100, 220));
        }
    }
}
