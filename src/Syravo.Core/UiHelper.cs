/*
 * Static shortcuts that forward to PopupService and add defaults for the snackbar: no button, 2000
 * ms, and the activity content view as anchor.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Java.Lang;
using Object = Java.Lang.Object;
using ProgressBar = Android.Widget.ProgressBar;
using Runnable = Java.Lang.Runnable;
using Thread = Java.Lang.Thread;
using Android.Transitions;
using System.Threading.Tasks;

namespace Syravo.Core
{
    public class UiHelper
    {
		public static void ShowSnackBar(Context context, string text, bool hasButton = false, int duration = 2000, View view = null)
		{
			PopupService.ShowSnakeBar(context, text, hasButton, duration, view);
		}

		/// <summary>
		/// Completes only after the overlay has been shown for the given milliseconds and
		/// dismissed.
		/// </summary>
		public async static Task ShowLoadingScreens(Context context, int time)
		{
			await PopupService.ShowLoadingAsync(context, time);
		}

	}
}
