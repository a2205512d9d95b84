using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Syravo.Controls
{
	/// <summary>
	/// A LinearLayout whose children get no touches while DisableTouch is on.
	/// </summary>
	public class ExtendedLinearLayout : LinearLayout
	{
		public ExtendedLinearLayout(Context context) : base(context)
		{
		}

		public ExtendedLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ExtendedLinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}

		public bool DisableTouch { get; set; }

		/// <summary>
		/// Returning true claims the gesture from its first event, so children never see it; the
		/// layout's own OnTouchEvent gets the events instead.
		/// </summary>
		public override bool OnInterceptTouchEvent(MotionEvent ev)
		{
			return DisableTouch;
		}
	}
}
