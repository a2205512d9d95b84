/*
 * Measures system UI in pixels for a context: the action bar height from the theme, and the status
 * and navigation bar heights from framework dimension resources looked up by name, each 0 when not
 * found. Also reports whether the real display metrics exceed the app's usable metrics.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Java.IO;
using File = Java.IO.File;

namespace Syravo.Core
{
    public class ViewBoundInfos
    {
		public static int ActionBarHeight(Context context)
		{
			int actionBarHeight = 0;
			TypedValue value = new TypedValue();
			if (context.Theme.ResolveAttribute(Android.Resource.Attribute.ActionBarSize, value, true))
			{
				// Converts the theme's dimension to pixels, e.g. 56 dp at density 3.0 gives 168
				// px.
				actionBarHeight = TypedValue.ComplexToDimensionPixelSize(value.Data, context.Resources.DisplayMetrics);
			}
			return actionBarHeight;
		}

		public static int StatusBarHeight(Context context)
        {
			int resultHeight = 0;
			// GetIdentifier returns 0 when the resource does not exist, and the check below turns
			// that into a height of 0.
			int resultId = context.Resources.GetIdentifier("status_bar_height","dimen","android");
			if(resultId > 0)
            {
				resultHeight = context.Resources.GetDimensionPixelSize(resultId);
            }
			return resultHeight;
        }

		public static int NavigationBarHeight(Context context)
		{
			int resultHeight = 0;
			int resultId = context.Resources.GetIdentifier("navigation_bar_height", "dimen", "android");
			if (resultId > 0)
			{
				resultHeight = context.Resources.GetDimensionPixelSize(resultId);
			}
			return resultHeight;
		}

		public static bool HasSoftKeys(Context context)
		{
			IWindowManager windowManager = context.GetSystemService("window").JavaCast<IWindowManager>();
			Display disp = windowManager.DefaultDisplay;
			DisplayMetrics realMetrics = new DisplayMetrics();
			disp.GetRealMetrics(realMetrics);
			int realHeight = realMetrics.HeightPixels;
			int realWidht = realMetrics.WidthPixels;

			DisplayMetrics displayMetrics = new DisplayMetrics();
			disp.GetMetrics(displayMetrics);
			int displayHeight = displayMetrics.HeightPixels;
			int displayWidht = displayMetrics.WidthPixels;
			
			// Any positive gap counts, e.g. real 1080x2340 against usable 1080x2214 differs by 126
			// px in height and returns true.
			return (realWidht - displayWidht) > 0 || (realHeight - displayHeight) > 0;
		}


	}
}
