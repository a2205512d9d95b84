/*
 * Draws its bounds as equal strips from left to right, one per colour given to SetColorStrings,
 * all at the alpha given to SetAlpha.
 */
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Syravo.Controls
{
	/// <summary>
	/// The SmoothProgressBar's indeterminate drawable: sections in the given colours.
	/// </summary>
	public class SmoothProgressDrawable : Drawable
	{
		private Color[] _colors = new Color[0];
		private int _alpha = 255;

		public override int Opacity => (int)Format.Translucent;

		public void SetColorStrings(string[] colors)
		{
			// Color.ParseColor throws on a string it cannot read, and then the old colours stay.
			_colors = colors.Select(Color.ParseColor).ToArray();
			InvalidateSelf();
		}

		public override void Draw(Canvas canvas)
		{
			var paint = new Paint();
			// For example, a width of 300 with three colours gives strips 100 wide. With no
			// colours the loop draws nothing.
			var width = (float)(Bounds.Right - Bounds.Left) / _colors.Length;
			for (int i = 0; i < _colors.Length; i++)
			{
				paint.Color = _colors[i];
				paint.Alpha = _alpha;
				canvas.DrawRect(Bounds.Left + i * width, Bounds.Top, Bounds.Left + (i + 1) * width, Bounds.Bottom, paint);
			}
		}

		public override void SetAlpha(int alpha)
		{
			_alpha = alpha;
		}

		public override void SetColorFilter(ColorFilter colorFilter)
		{
		}
	}
}
