// Stand-in for Android's Color (the Editor's part): HSV conversions (hue 0..360, saturation and value 0..1).
using SkiaSharp;

namespace Android.Graphics
{
    public partial struct Color
    {
        public static void ColorToHSV(Color color, float[] hsv)
        {
            new SKColor((uint)color.argb).ToHsv(out hsv[0], out hsv[1], out hsv[2]);
            hsv[1] /= 100;
            hsv[2] /= 100;
        }

        public static Color HSVToColor(float[] hsv)
        {
            return new Color(unchecked((int)(uint)SKColor.FromHsv(hsv[0], hsv[1] * 100, hsv[2] * 100)));
        }
    }
}
