/*
 * Holds the current colour in _hsv. A touch right of the square sets the hue from the touch
 * height, and a touch inside the square sets saturation from x and value from the height. Each
 * touch raises ColorChanged with the new colour. SetColor only loads _hsv and raises nothing.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Syravo.Auxiliary;

namespace Syravo.Controls
{
	/// <summary>
	/// An HSV colour picker: a saturation/value square and, on its right, a hue panel ColorPanelWidth wide.
	/// </summary>
	public class ColorPickerView : View
	{
		private readonly float[] _hsv = { 0, 0, 1 };

		public ColorPickerView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			ColorPanelWidth = Utility.DipToPixel(context, 30);
		}

		public event EventHandler<ColorChangedEventArgs> ColorChanged;

		public int ColorPanelWidth { get; }

		public void SetColor(Color color)
		{
			Color.ColorToHSV(color, _hsv);
		}

		public override bool OnTouchEvent(MotionEvent e)
		{
			float spectrumWidth = Width - ColorPanelWidth;
			// y is the touch height as a fraction of the view, clamped to [0,1], with 0 at the
			// top.
			float y = Math.Clamp(e.GetY() / Height, 0, 1);
			if (e.GetX() > spectrumWidth)
			{
				// For example, a touch halfway down the panel gives hue 180.
				_hsv[0] = 360 * y;
			}
			else
			{
				_hsv[1] = Math.Clamp(e.GetX() / spectrumWidth, 0, 1);
				// The top of the square gives full value and the bottom gives black.
				_hsv[2] = 1 - y;
			}
			ColorChanged?.Invoke(this, new ColorChangedEventArgs { NewColor = Color.HSVToColor(_hsv) });
			return true;
		}
	}

	public class ColorChangedEventArgs : EventArgs
	{
		public Color NewColor { get; set; }
	}
}
