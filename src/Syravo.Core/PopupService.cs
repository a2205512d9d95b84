/*
 * Shows two kinds of transient feedback: a Snackbar with an optional Ok button, falling back to a
 * Toast when no anchor view is found, and a full-window loading overlay that stays up for a fixed
 * time. ShowLoadingAsync always casts the context to Activity, and ShowSnakeBar does so when no
 * view is given, so callers must pass an Activity or get an InvalidCastException.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.Design.Widget;
using Android.Widget;
using Orientation = Android.Widget.Orientation;
using Android.Views;
using System.Threading.Tasks;

namespace Syravo.Core
{
    public class PopupService
    {		
		public static void ShowSnakeBar(Context context, string text,bool hasButton, int duration,View view =  null)
		{
			if (view == null)
				view = ((Activity)context).FindViewById<ViewGroup>(Android.Resource.Id.Content);

			if(view == null)
			{
                Toast.MakeText(context, text, ToastLength.Long).Show();
                return;
			}
            
            // The LengthLong constant is replaced right after by SetDuration, which takes the
            // caller's duration in milliseconds.
            var snack = Snackbar.Make(view, text, Snackbar.LengthLong);

			if (hasButton)
				snack.SetAction("Ok", v => snack.Dismiss());

			snack.SetDuration(duration);
			snack.Show();
		}

		public static async Task ShowLoadingAsync(Context context,int time)
		{
			var decorView = ((Activity)context).Window.DecorView;
			ProgressBar prog = new ProgressBar(decorView.Context)
			{
				Indeterminate = true,
				LayoutParameters = new ViewGroup.LayoutParams(60,60)
			};

			LinearLayout.LayoutParams textParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.WrapContent,LinearLayout.LayoutParams.WrapContent);
			textParams.SetMargins(5,30,0,0);
			TextView textView = new TextView(context)
			{
				Text = "Loading...",
				Gravity = GravityFlags.Center,
				TextSize = 16
				,LayoutParameters = textParams
			};
			
			textView.SetTextColor(Color.White);

			// Sized from the decor view's current Width and Height, so the overlay covers the
			// window only once that view has been laid out.
			var layout = new LinearLayout(decorView.Context)
			{
				Orientation = Orientation.Vertical,
				LayoutParameters = new LinearLayout.LayoutParams(decorView.Width,decorView.Height)
			};
			layout.SetGravity(GravityFlags.Center);

			layout.AddView(prog);
			layout.AddView(textView);

			// An alpha of 160 out of 255 dims the screen to about 63 percent black behind the
			// spinner and text.
			var drawable = new ColorDrawable(Color.Black)
			{
				Alpha = 160
			};
			layout.Background = drawable;
            var pop = new PopupWindow() { Height = decorView.Height, Width = decorView.Width,ContentView = layout};
			pop.ShowAtLocation(decorView, GravityFlags.Center, 0, 0);

			// The popup stays up for the given number of milliseconds and is dismissed after the
			// delay.
			await Task.Delay(time);
			pop.Dismiss();
		}


	}
}
