/*
 * Runs each category's wallpaper creator directly, without the app's screens, and checks what it
 * writes to StupWallpaper.png in the Documents folder of a per-test data folder. Options builds
 * 360 by 640 WallpaperOptions whose CorePaints, made from the colour options, fixes the
 * four-colour palette before Create runs. Each test can then compare the image's pixels with that
 * palette and with the response's UsedColors flags. Other tests cover how CorePaints picks a
 * palette (preset, random, harmonic or saved colours), how a layer string is read and drawn, and
 * two failing creations that answer null and write to Log.txt instead of an image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android;
using SkiaSharp;
using Syravo.Auxiliary;
using Syravo.Backdrop;
using Xunit;

namespace Syravo.Tests
{
    // Syravo.Backdrop (issue 3): every wallpaper category draws, in the palette that CorePaints makes.
    public class BackdropTests
    {
        readonly string _data = Path.Combine(Path.GetTempPath(), "syravo-backdrop-" + Guid.NewGuid().ToString("N"));
        readonly Device _device;

        public BackdropTests()
        {
            // The Device gives the creators the app's environment over _data; it is never started,
            // as these tests call the clients and CorePaints directly.
            _device = new Device("Syravo.Backdrop", _data);
        }

        string Personal(string name) => Path.Combine(_data, "Documents", name);

        /// <summary>
        /// For each category: its creator, the enum naming its styles, and WallpaperAnalytics' list
        /// of each style's name with its number of designs (Total). The theory below walks this
        /// table, so a new category needs both an entry here and an InlineData line.
        /// </summary>
        static readonly Dictionary<WallpaperType, (IWallpaperClient Client, Type Styles, List<SubCategoryCount> Designs)> Categories =
            new Dictionary<WallpaperType, (IWallpaperClient, Type, List<SubCategoryCount>)>
            {
                [WallpaperType.Exotic] = (new ExoticWallpaperClient(), typeof(ExoticTypes), WallpaperAnalytics.ExoticSubcategories),
                [WallpaperType.Material] = (new MaterialWallpaperClient(), typeof(MaterialTypes), WallpaperAnalytics.MaterialSubcategories),
                [WallpaperType.Nature] = (new NatureWallpaperClient(), typeof(NatureTypes), WallpaperAnalytics.NatureSubcategories),
                [WallpaperType.Cities] = (new CitiesWallpaperClient(), typeof(CitiesTypes), WallpaperAnalytics.CitiesSubcategories),
                [WallpaperType.Habijabi] = (new HabijabiWallpaperClient(), typeof(HabijabiTypes), WallpaperAnalytics.HabijabiSubcategories),
                [WallpaperType.Clean] = (new CleanWallpaperClient(), typeof(CleanTypes), WallpaperAnalytics.CleanSubcategories),
                [WallpaperType.Lowpoly] = (new LowpolyWallpaperClient(), typeof(LowpolyTypes), WallpaperAnalytics.LowpolySubcategories),
            };

        /// <summary>
        /// The style goes in as its enum value and the design as a 1-based number. Building
        /// CorePaints here lets a test read Colorstore before Create and compare it with the image.
        /// </summary>
        static WallpaperOptions Options(int style, int design, ColorOptions colors) => new WallpaperOptions
        {
            Category = style,
            SubCategory = design,
            ColorOptions = colors,
            CorePaints = new CorePaints(colors),
            WallpaperBound = new WallpaperBound { Width = 360, Height = 640 }
        };

        /// <summary>
        /// Alpha is ignored and the three channel differences are summed, with at most 6 allowed.
        /// For example, (100,100,100) against (102,98,101) gives 2+2+1 = 5 and is near, while
        /// (100,100,107) gives 7 and is not.
        /// </summary>
        static bool Near(SKColor a, SKColor b) =>
            Math.Abs(a.Red - b.Red) + Math.Abs(a.Green - b.Green) + Math.Abs(a.Blue - b.Blue) <= 6;

        [Theory]
        [InlineData(WallpaperType.Exotic)]
        [InlineData(WallpaperType.Material)]
        [InlineData(WallpaperType.Nature)]
        [InlineData(WallpaperType.Cities)]
        [InlineData(WallpaperType.Habijabi)]
        [InlineData(WallpaperType.Clean)]
        [InlineData(WallpaperType.Lowpoly)]
        public void EveryStyleAndDesignOfACategoryDrawsItsWallpaperInThePalette(WallpaperType type)
        {
            var (client, styles, designs) = Categories[type];
            // Both name lists are sorted before comparing, so order doesn't matter, but every
            // style enum name must be in the analytics list and the reverse; the Enum.Parse below
            // depends on that.
            Assert.Equal(Enum.GetNames(styles).OrderBy(n => n), designs.Select(d => d.Name).OrderBy(n => n));
            foreach (var style in designs)
            {
                // Designs run from 1 to Total inclusive, and each is drawn with a fresh preset
                // palette.
                for (int design = 1; design <= style.Total; design++)
                {
                    string what = $"{type} {style.Name} {design}";
                    // The old file is removed first, so a creator that writes nothing fails at the
                    // decode instead of passing on the previous design's image.
                    File.Delete(Personal("StupWallpaper.png"));
                    var options = Options((int)Enum.Parse(styles, style.Name), design, new ColorOptions { Mode = ColorMode.Preset });
                    var palette = options.CorePaints.Colorstore;

                    var response = client.Create(options);

                    Assert.True(response != null, what + " failed");
                    // UsedColors holds one flag per palette colour, in palette order.
                    Assert.Equal(4, response.UsedColors.Length);
                    using (var image = SKBitmap.Decode(Personal("StupWallpaper.png")))
                    {
                        Assert.Equal((360, 640), (image.Width, image.Height));
                        var pixels = image.Pixels;
                        // The test treats any pixel with alpha below 255 as a part of the canvas
                        // that was never painted.
                        Assert.True(pixels.All(p => p.Alpha == 255), what + " left the canvas uncovered");
                        if (type == WallpaperType.Nature || type == WallpaperType.Cities)
                        {
                            // The layer art is missing: a placeholder that is the background in colour one only.
                            Assert.Equal(new[] { true, false, false, false }, response.UsedColors);
                            // Exact equality, not Near: the placeholder must be one flat fill of
                            // palette[0].
                            Assert.True(pixels.All(p => p == palette[0]), what + " is not its background");
                        }
                        else
                        {
                            // Only the colours flagged as used are looked for, and one of them
                            // appearing anywhere, within the Near tolerance, is enough.
                            var used = Enumerable.Range(0, 4).Where(i => response.UsedColors[i]).Select(i => palette[i]).ToList();
                            Assert.True(used.Any(c => pixels.Any(p => Near(p, c))), what + " shows none of its palette colours");
                        }
                    }
                }
            }
        }

        [Fact]
        public void APaletteIsAPresetOrFullyRandomByColourModeAndIsSavedForTheEditor()
        {
            string defs;
            using (var reader = new StreamReader(Android.App.Application.Context.Assets.Open("color_defs.txt")))
                defs = reader.ReadToEnd();
            // color_defs.txt holds presets separated by ';', each a ','-separated list of colours.
            // Every entry is parsed and rejoined in SKColor's own text form, so it can be compared
            // as a string with a joined Colorstore.
            var presets = defs.Split(';').Select(e => string.Join(",", e.Split(',').Select(c => SKColor.Parse(c.Trim())))).ToList();

            var preset = new CorePaints(new ColorOptions { Mode = ColorMode.Preset }).Colorstore;
            Assert.Contains(string.Join(",", preset), presets);
            // Making a CorePaints saves its palette under PaintOne to PaintFour as SKColor text,
            // which the regex below pins to '#' and eight lowercase hex digits, alpha first.
            Assert.Equal(preset.Select(c => c.ToString()), new[] { "PaintOne", "PaintTwo", "PaintThree", "PaintFour" }.Select(k => AppSettings.RetriveString(k, "")));
            Assert.All(preset, c => Assert.Matches("^#[0-9a-f]{8}$", c.ToString()));

            var random = Enumerable.Range(0, 10).Select(_ => new CorePaints(new ColorOptions { Mode = ColorMode.FullyRandom }).Colorstore).ToList();
            Assert.All(random.SelectMany(p => p), c => Assert.Equal(255, c.Alpha));
            // Ten random palettes, all opaque; only one has to differ from every preset, since any
            // single palette could match one by chance.
            Assert.Contains(random, p => !presets.Contains(string.Join(",", p)));
        }

        [Theory]
        [InlineData(Luminosity.Bright)]
        [InlineData(Luminosity.Light)]
        [InlineData(Luminosity.Dark)]
        [InlineData(Luminosity.Mixed)]
        public void AHarmonicPaletteStaysAroundOneHueAtItsLuminosity(Luminosity luminosity)
        {
            // Twenty palettes per luminosity, as each one is random.
            for (int round = 0; round < 20; round++)
            {
                var palette = new CorePaints(new ColorOptions { Mode = ColorMode.Harmonic, HarmonicColorLuminosity = luminosity }).Colorstore;

                var hsv = palette.Select(c => { c.ToHsv(out float h, out float s, out float v); return (h, s, v); }).ToList();
                float first = hsv[0].h;
                // The hue difference is folded into -180 to 180 before its size is taken; C#'s %
                // keeps the sign, hence the +540. For a first hue of 350 and another of 10:
                // (10-350) % 360 = -340, +540 = 200, % 360 = 200, -180 = 20, within the 64
                // allowed.
                Assert.All(hsv, c => Assert.InRange(Math.Abs(((c.h - first) % 360 + 540) % 360 - 180), 0, 64));
                // Mixed accepts each colour in any of the three bands; the other luminosities
                // require their own band.
                Assert.All(hsv, c => Assert.True(
                    luminosity == Luminosity.Bright ? Bright(c) : luminosity == Luminosity.Light ? Light(c) : luminosity == Luminosity.Dark ? Dark(c) : Bright(c) || Light(c) || Dark(c),
                    $"{luminosity}: s={c.s} v={c.v}"));
            }

            // Saturation and value are on 0 to 100, as SKColor.ToHsv gives them. Bright is
            // saturated and high, Light pale and high, Dark saturated enough and low.
            static bool Bright((float h, float s, float v) c) => c.s >= 63 && c.v >= 78;
            static bool Light((float h, float s, float v) c) => c.s <= 52 && c.v >= 83;
            static bool Dark((float h, float s, float v) c) => c.s >= 38 && c.v <= 47;
        }

        [Fact]
        public void SavedColoursAreReusedWhenUseSaved()
        {
            // The random CorePaints saves its four colours; only PaintOne is replaced afterwards.
            var made = new CorePaints(new ColorOptions { Mode = ColorMode.FullyRandom }).Colorstore;
            AppSettings.SaveString("PaintOne", "#ff123456"); // as the Editor saves an edited colour

            var options = Options((int)NatureTypes.Hills, 1, new ColorOptions { UseSaved = true, Mode = ColorMode.FullyRandom });
            // With UseSaved, CorePaints takes the four saved colours even in FullyRandom mode.
            // Hills design 1 draws only its background in colour one, so every pixel equals the
            // replaced colour.
            var response = new NatureWallpaperClient().Create(options);

            Assert.Equal(new[] { SKColor.Parse("#ff123456"), made[1], made[2], made[3] }, options.CorePaints.Colorstore);
            Assert.NotNull(response);
            using (var image = SKBitmap.Decode(Personal("StupWallpaper.png")))
                Assert.True(image.Pixels.All(p => p == SKColor.Parse("#ff123456")));
        }

        [Fact]
        public void PartedCirclesStackedInColourTwoKeepItsHue()
        {
            // Design 3 stacks circles that shade colour two, stepping one or more of its channels down.
            var two = SKColor.Parse("#ff30bf5f");
            // Only saved colours are used, with colour two differing from the rest in every
            // channel.
            foreach (var (key, color) in new[] { ("PaintOne", "#ff102030"), ("PaintTwo", two.ToString()), ("PaintThree", "#ffa0a0a0"), ("PaintFour", "#ff404040") })
                AppSettings.SaveString(key, color);

            bool shaded = false;
            // Up to 20 drawings, stopping at the first with more than 50 pixels that match colour
            // two in exactly two of its three channels, that is, changed in one channel only.
            for (int round = 0; round < 20 && !shaded; round++)
            {
                new ExoticWallpaperClient().Create(Options((int)ExoticTypes.PartedCircles, 3, new ColorOptions { UseSaved = true }));
                using (var image = SKBitmap.Decode(Personal("StupWallpaper.png")))
                    shaded = image.Pixels.Count(p => (p.Red == two.Red ? 1 : 0) + (p.Green == two.Green ? 1 : 0) + (p.Blue == two.Blue ? 1 : 0) == 2) > 50;
            }

            Assert.True(shaded, "no circle keeps two of colour two's channels");
        }

        [Fact]
        public void PartedCirclesStackedInColourTwoNeverShadeItBrighter()
        {
            // Design 3 steps colour two's channels down circle by circle: a red of none stays none, however many circles.
            foreach (var (key, color) in new[] { ("PaintOne", "#ff000000"), ("PaintTwo", "#ff00ffff"), ("PaintThree", "#ff000000"), ("PaintFour", "#ff000000") })
                AppSettings.SaveString(key, color);

            for (int round = 0; round < 60; round++)
            {
                new ExoticWallpaperClient().Create(Options((int)ExoticTypes.PartedCircles, 3, new ColorOptions { UseSaved = true }));
                using (var image = SKBitmap.Decode(Personal("StupWallpaper.png")))
                    Assert.False(image.Pixels.Count(p => p.Red > 0 && p.Green == 255 && p.Blue == 255) > 50, "a circle shaded from colour two came out brighter");
            }
        }

        [Fact]
        public void ALayerReadsDotDecimalsInAnyCultureAndDrawsItsPaletteColours()
        {
            // A layer as Cities and Nature read it: a white-based tetradic square, then an analogous palette
            // of three around colour one (red): a circle in red itself, then its two neighbours.
            string sgf = "-3;x,T,F,1,0,-3]10.5,10.5,40,40]Rect]1.0"
                + "|x,A,F,3,12,1]100.5,30.5,15.5]Circle]1.0"
                + "|x,A,,1]10.5,100.5 50.5,100.5 50.5,150.5 10.5,150.5]Polygon]1.0"
                + "|x,A,,2]100.5,100.5,40,40]Rect]1.0"
                + "|1]1.0]1.0]200.0]200.0]0,0]0]0";
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            // German culture writes decimals with a comma, so reading the string's dot decimals by
            // the current culture would misread them. The finally block restores the culture even
            // when an assertion fails.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                using (var bitmap = new SKBitmap(200, 200))
                using (var canvas = new SKCanvas(bitmap))
                {
                    // Deserizlize returns three values; only the layer list is used here.
                    var (_, layers, _) = new SgfConverter().Deserizlize(sgf);
                    // The layer takes its colours from this palette of red, green, blue and black.
                    using (var layer = new DrawLayer(canvas, 200, 200, layers[0], new[] { SKColors.Red, SKColors.Green, SKColors.Blue, SKColors.Black }))
                        layer.Draw();

                    // Each probed point lies inside one shape: white from the white-based square,
                    // red itself for the circle, and red's neighbours 30 degrees either side on
                    // the hue wheel (hue 330 and hue 30) for the polygon and the second square.
                    Assert.Equal(SKColors.White, bitmap.GetPixel(30, 30));
                    Assert.Equal(SKColors.Red, bitmap.GetPixel(100, 30));
                    Assert.Equal(SKColor.FromHsl(330, 100, 50), bitmap.GetPixel(30, 125));
                    Assert.Equal(SKColor.FromHsl(30, 100, 50), bitmap.GetPixel(120, 120));
                }
            }
            finally
            {
                System.Globalization.CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AFailedCreationAnswersNullAndLogsTheError()
        {
            // With no ColorOptions and no CorePaints, Create must catch the failure, answer null,
            // write no image and log the message.
            var options = new WallpaperOptions { Category = (int)ExoticTypes.Glasses, SubCategory = 1, WallpaperBound = new WallpaperBound { Width = 360, Height = 640 } };

            var response = new ExoticWallpaperClient().Create(options);

            Assert.Null(response);
            Assert.False(File.Exists(Personal("StupWallpaper.png")));
            Assert.Contains("Color options cannot be null", File.ReadAllText(Personal("Log.txt")));
        }

        [Fact]
        public void ACityLineThatFailsToDrawAnswersNullAsTheOtherCreatorsDo()
        {
            // City lines has designs 1 to 3: a fourth has no layer art to load.
            var response = new CitiesWallpaperClient().Create(Options((int)CitiesTypes.CityLine, 4, new ColorOptions { Mode = ColorMode.Preset }));

            Assert.Null(response);
            Assert.False(File.Exists(Personal("StupWallpaper.png")));
            // The missing layer file is logged by its exception type.
            Assert.Contains("FileNotFoundException", File.ReadAllText(Personal("Log.txt")));
        }
    }
}
