// Stand-in for Glide's RequestBuilder: Into(view) posts the load to the UI queue: decode (scaled to
// the override size, if any), tell the listener, then show the bitmap unless the listener took it.
// Apply changes this builder, as Glide 4 does.
using System;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Widget;
using Com.Bumptech.Glide.Load;
using Com.Bumptech.Glide.Load.Engine;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Request.Target;
using SkiaSharp;

namespace Com.Bumptech.Glide
{
    public partial class RequestBuilder : Java.Lang.Object
    {
        readonly Java.Lang.Object model;
        readonly Func<Bitmap> decode;
        int overrideWidth, overrideHeight;
        IRequestListener listener;

        internal RequestBuilder(Java.Lang.Object model, Func<Bitmap> decode)
        {
            this.model = model;
            this.decode = decode;
        }

        public RequestBuilder Apply(RequestOptions options)
        {
            if (options.OverrideWidth != 0)
            {
                overrideWidth = options.OverrideWidth;
                overrideHeight = options.OverrideHeight;
            }
            return this;
        }

        public RequestBuilder Listener(IRequestListener requestListener)
        {
            listener = requestListener;
            return this;
        }

        // The fade-in ends at once.
        public RequestBuilder Transition(TransitionOptions transitionOptions)
        {
            return this;
        }

        public ViewTarget Into(ImageView view)
        {
            var target = new ViewTarget();
            new Handler(Looper.MainLooper).Post(() =>
            {
                var bitmap = decode();
                if (bitmap == null)
                {
                    view.SetImageBitmap(null);
                    listener?.OnLoadFailed(new GlideException("Failed to load resource"), model, target, false);
                    return;
                }
                if (overrideWidth != 0)
                    bitmap.SkBitmap = bitmap.SkBitmap.Resize(new SKImageInfo(overrideWidth, overrideHeight), SKFilterQuality.Medium);
                if (listener?.OnResourceReady(new BitmapDrawable(null, bitmap), model, target, DataSource.Local, true) != true)
                    view.SetImageBitmap(bitmap);
            });
            return target;
        }
    }
}
