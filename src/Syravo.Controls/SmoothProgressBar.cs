using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Syravo.Controls
{
	/// <summary>
	/// An indeterminate progress bar drawn by a SmoothProgressDrawable in the wallpaper's colours.
	/// </summary>
	public class SmoothProgressBar : ProgressBar
	{
		public SmoothProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			// Colours start empty, so the bar draws nothing until SetColorStrings is called on
			// this drawable.
			IndeterminateDrawable = new SmoothProgressDrawable();
		}

		public void Show()
		{
			Visibility = ViewStates.Visible;
		}

		public void Hide()
		{
			// Invisible, not Gone: the bar keeps its space, so the layout does not shift.
			Visibility = ViewStates.Invisible;
		}
	}
}
