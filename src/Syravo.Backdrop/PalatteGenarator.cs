/*
 * Derives palettes from a base colour. Analogus gives hue neighbours, Monochromatic gives
 * brightness steps at one hue, and Tetradic gives four hues 90° apart. Analogus and Tetradic work
 * in HSL and keep saturation and lightness; Monochromatic works in HSV.
 */
using SkiaSharp;

namespace Syravo.Backdrop
{
    public static class PalatteGenarator
    {
        public static SKColor[] Analogus(SKColor baseColor, int results, int slices)
        {
            baseColor.ToHsl(out float hue, out float saturation, out float luminosity);
            float part = 360f / slices;
            var colors = new SKColor[results];
            colors[0] = baseColor;
            // Moves back one step past the lower neighbours. For results 5 and slices 12, part is
            // 30 and the start is hue - 90. The loop then gives hue -60, -30, then +30 (skipping
            // the base with a double step) and +60. The +720 keeps the value positive.
            hue = (hue - part * (results / 2 + 1) + 720) % 360;
            for (int i = 1; i < results; i++)
            {
                // the neighbours on both sides of the base, stepping over the base itself
                hue = (hue + part * (i == results / 2 + 1 ? 2 : 1)) % 360;
                colors[i] = SKColor.FromHsl(hue, saturation, luminosity);
            }
            return colors;
        }

        public static SKColor[] Monochromatic(SKColor baseColor, int results, int step)
        {
            baseColor.ToHsv(out float hue, out float saturation, out float value);
            var colors = new SKColor[results];
            for (int i = 0; i < results; i++)
            {
                // Brightness wraps at 100. For example, value 80 with step 10 gives 80, 90, 0, 10.
                colors[i] = SKColor.FromHsv(hue, saturation, (value + i * step) % 100);
            }
            return colors;
        }

        public static SKColor[] Tetradic(SKColor baseColor)
        {
            baseColor.ToHsl(out float hue, out float saturation, out float luminosity);
            var colors = new SKColor[4];
            for (int i = 0; i < colors.Length; i++)
            {
                // For example, hue 30 gives 30, 120, 210 and 300.
                colors[i] = SKColor.FromHsl((hue + i * 90) % 360, saturation, luminosity);
            }
            return colors;
        }
    }
}
