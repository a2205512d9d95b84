/*
 * Paint and colour helpers that SeaWallpaperHelper inherits. RePaintWithAlpha builds a new paint
 * from some of the source paint's settings, while the RePaintWithStroke overloads change the paint
 * they are given and return that same instance. Random values come from the shared RandomValues
 * source.
 */
using SkiaSharp;
// ReSharper disable InconsistentNaming

namespace Syravo.Backdrop
{
	public class CreatorExtensions
	{

		public SKPaint RePaintWithAlpha(SKPaint paint, byte alpha)
		{
			// Only RGB, antialiasing, the stroke flag and the stroke width are carried over; any
			// other settings on the source paint are left behind.
			return new SKPaint {Color = new SKColor(paint.Color.Red,paint.Color.Green,paint.Color.Blue).WithAlpha(alpha),IsAntialias = paint.IsAntialias,IsStroke = paint.IsStroke,StrokeWidth = paint.StrokeWidth};
		}
		public SKPaint RePaintWithAlpha(SKPaint paint, byte minAlpha, byte maxAlpha)
		{
			// RndByte uses Random.Next, so maxAlpha itself is never chosen.
			return new SKPaint { Color = new SKColor(paint.Color.Red, paint.Color.Green, paint.Color.Blue).WithAlpha(RandomValues.RndByte(minAlpha,maxAlpha)), IsAntialias = paint.IsAntialias, IsStroke = paint.IsStroke, StrokeWidth = paint.StrokeWidth };
		}

		/// <summary>
		/// Mutates the caller's paint, so every other user of that instance also becomes stroked.
		/// </summary>
		public SKPaint RePaintWithStroke(SKPaint paint, int thickness)
		{
			paint.IsStroke = true;
			paint.StrokeWidth = thickness;
			return paint;
		}
		public SKPaint RePaintWithStroke(SKPaint paint, float thickness)
		{
			paint.IsStroke = true;
			paint.StrokeWidth = thickness;
			return paint;
		}
		public SKPaint RePaintWithStroke(SKPaint paint, int minThickness,int maxThickness)
		{
			paint.IsStroke = true;
			// The upper bound is exclusive, so maxThickness itself is never picked.
			paint.StrokeWidth = RandomValues.RandInt(minThickness,maxThickness);
			return paint;
		}

		public SKPaint CreateStrokedPaint(SKColor color, int thickness)
		{
			return new SKPaint
			{
				Color = color,
				Style = SKPaintStyle.Stroke,
				IsAntialias = true,
				StrokeWidth = thickness
			};
		}

		/// <summary>
		/// shadeAmount is added to or subtracted from the luminosity in the same units that ToHsl
		/// returns, with no clamping before FromHsl.
		/// </summary>
		public SKColor AdjustColorBrightness(SKColor color, float shadeAmount, bool isDark = false)
		{
			color.ToHsl(out float hue, out float saturation, out float luminosity);
			float val = isDark ? luminosity - shadeAmount : luminosity + shadeAmount;
			
			return SKColor.FromHsl(hue, saturation, val);
		}

		public SKColor AdjustColorBrightness(SKColor color, int percent, bool isDark = false)
		{
			color.ToHsl(out float hue, out float saturation, out float luminosity);
			
			// The shift is relative to the current luminosity: luminosity 50 with percent 10 gives
			// a shade of 5, which makes 45 when dark and 55 otherwise.
			float shade = luminosity * (percent / 100f);
			float val = isDark ? luminosity - shade : luminosity + shade;

			return SKColor.FromHsl(hue, saturation, val);
		}

		public bool Switcher()
		{
			// RandInt(4, 50) yields 4 to 49, and 23 of those 46 values are even, so the result is
			// true half of the time.
			return RandomValues.RandInt(4, 50) % 2 == 0;
		}

	}
}
