/*
 * Holds a mutable 2D point as two floats set through the constructor.
 */
using Android.Graphics;

namespace Syravo.Backdrop
{
	public class Position
	{
		public Position(float x, float y)
		{
			X = x;
			Y = y;
		}
		public float X { get; set; }
		public float Y { get; set; }
	}
}
