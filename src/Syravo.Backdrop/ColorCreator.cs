/*
 * Makes random colours and palettes of four colours. CreateColorPallate picks a way by
 * options.Mode: a preset string from DefinedColors split on commas, a harmonic set around one
 * random hue, or four independent random colours. Harmonic colours go through the private
 * CreateColor(hue, luminosity), which picks saturation and brightness ranges from the luminosity.
 * All randomness comes from RandomValues.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    public static class ColorCreator
    {
        public static SKColor CreateColor()
        {
            return new SKColor(RandomValues.RndByte(), RandomValues.RndByte(), RandomValues.RndByte());
        }

        public static SKColor[] CreateColorPallate(ColorOptions options)
        {
            var colors = new SKColor[4];
            switch (options.Mode)
            {
                case ColorMode.Preset:
                    var preset = DefinedColors.GetRandom().Split(',');
                    for (int i = 0; i < colors.Length; i++)
                    {
                        // The chosen preset needs at least four comma-separated entries that
                        // SKColor.Parse accepts. Spaces around each entry are trimmed.
                        colors[i] = SKColor.Parse(preset[i].Trim());
                    }
                    break;
                case ColorMode.Harmonic:
                    int hue = RandomValues.RandInt(0, 360);
                    for (int i = 0; i < colors.Length; i++)
                    {
                        // Adds 360 before % 360 so that a negative offset cannot give a negative
                        // hue. For example, hue 10 with offset -25 gives (10 - 25 + 360) % 360 =
                        // 345.
                        colors[i] = CreateColor((hue + RandomValues.RandInt(-30, 31) + 360) % 360, options.HarmonicColorLuminosity);
                    }
                    break;
                default:
                    for (int i = 0; i < colors.Length; i++)
                    {
                        colors[i] = CreateColor();
                    }
                    break;
            }
            return colors;
        }

        private static SKColor CreateColor(int hue, Luminosity luminosity)
        {
            if (luminosity == Luminosity.Mixed)
            {
                // Mixed is replaced by a luminosity cast from a random int before the range
                // switch, so each colour in a palette can get a different luminosity.
                luminosity = (Luminosity)RandomValues.RandInt(0, 3);
            }
            Range saturation;
            Range brightness;
            switch (luminosity)
            {
                case Luminosity.Bright:
                    saturation = new Range(65, 100);
                    brightness = new Range(80, 100);
                    break;
                case Luminosity.Light:
                    saturation = new Range(20, 50);
                    brightness = new Range(85, 100);
                    break;
                // Any luminosity other than Bright or Light gets the dark ranges.
                default:
                    saturation = new Range(40, 100);
                    brightness = new Range(20, 45);
                    break;
            }
            // FromHsv takes hue on 0–360 and saturation and brightness on 0–100, the scales the
            // ranges above use.
            return SKColor.FromHsv(hue, RandomValues.RandInt(saturation.Lower, saturation.Upper + 1), RandomValues.RandInt(brightness.Lower, brightness.Upper + 1));
        }
    }
}
