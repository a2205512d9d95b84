/*
 * Holds a support-library SlideAndFade variant and Glide helpers that load images into ImageViews
 * from files in the app's Personal folder, resolved through FileHelper. Every loader disables both
 * disk and memory caching, so a file rewritten under the same name is read again instead of shown
 * from cache. Load, LoadPrev and LoadPrevFile attach a listener that runs the callback once
 * loading ends, whether it succeeded or failed. Loadhist adds a fade-in and optional resizing, and
 * ClearGlide releases a view's request.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Support.Transitions;
using Android.Views;
using Com.Bumptech.Glide;
using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Request.Target;
using Java.Lang;
using Object = Java.Lang.Object;
using Android.Widget;
using Android.Runtime;
using Android.App;

namespace Syravo.Core
{
    public class SlideAndFadeSupport : TransitionSet
    {
		public SlideAndFadeSupport(GravityFlags gravityFlag = GravityFlags.Bottom)
		{
			SetOrdering(TransitionSet.OrderingTogether);
			Slide slide = new Slide
			{
				SlideEdge = (int)(gravityFlag)
			};
			AddTransition(slide);
			AddTransition(new Fade());

		}

	}


    public static class ImageLoader
    {
		public static void Load(Context context, ImageView view, string fileName, bool animate = true, Action onLoadingComplete = null)
		{
			// Returns silently on a missing view or context, so onLoadingComplete is not called in
			// that case.
			if (view == null || context == null)
				return;
			Java.IO.File file = new FileHelper().GetFileByName(fileName);
			var request = Glide.With(context).Load(file).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None).SkipMemoryCache(true))
				.Listener(new ImageLoaderListener(onLoadingComplete));
				
			request.Into(view);
		}

		public static void Loadhist(Context context,ImageView view,string fileName,int width = 0,int height =0)
		{
			Java.IO.File file = new FileHelper().GetFileByName(fileName);
			var request = Glide.With(context).Load(file).Transition(GenericTransitionOptions.With(Resource.Animation.abc_fade_in))
				.Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None).SkipMemoryCache(true));
			// Resizing applies only when both sizes are nonzero; if just one is given, no override
			// is applied.
			if(height!=0 && width != 0)
			{
				request.Apply(RequestOptions.OverrideOf(width, height));
			}
			request.Into(view);
		}

		private class ImageLoaderListener : Object, IRequestListener
		{
			private readonly Action _onLoadingFinished;

			public ImageLoaderListener(Action loadingFinished)
			{
				_onLoadingFinished = loadingFinished;
			}
			public bool OnLoadFailed(Com.Bumptech.Glide.Load.Engine.GlideException p0, Java.Lang.Object p1, ITarget p2, bool p3)
			{
				_onLoadingFinished?.Invoke();
				// Returning false lets Glide carry on with its usual handling of the target after
				// the callback.
				return false;
			}

			public bool OnResourceReady(Java.Lang.Object p0, Java.Lang.Object p1, ITarget p2, DataSource p3, bool p4)
			{
				_onLoadingFinished?.Invoke();
				return false;
			}
		}

		public static void LoadPrev(Context context,ImageView view,string fileName,Action onloadComplete){
			// Reads the whole file into memory and hands Glide the bytes, while LoadPrevFile
			// passes the File for Glide to read itself.
			byte[] data = new FileHelper().RetriveFile(fileName);
			Glide.With(context).Load(data).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None)
			 .SkipMemoryCache(true)).Listener(new ImageLoaderListener(onloadComplete)).Into(view);
		}

		public static void LoadPrevFile(Context context,ImageView view,string fileName,Action onloadComplete){
			Java.IO.File  file = new FileHelper().GetFileByName(fileName);
			Glide.With(context).Load(file).Apply(RequestOptions.DiskCacheStrategyOf(DiskCacheStrategy.None)
			 .SkipMemoryCache(true)).Listener(new ImageLoaderListener(onloadComplete)).Into(view);
		}
		public static void ClearGlide(Context context,ImageView view){
			// Cancels any pending load for the view and releases its resources.
			Glide.With(context).Clear(view);
		}
	}

}
