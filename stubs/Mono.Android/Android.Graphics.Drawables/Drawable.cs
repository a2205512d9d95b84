// Stand-in for Android's Drawable: what a view shows; nothing is rendered, scheduled frames run on the UI queue.
using Android.Content.Res;
using Android.OS;
using Java.Lang;

namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
        Rect bounds = new Rect();
        int unscheduled;

        // What a drawable resource's root element makes: <shape> a GradientDrawable, <animated-vector> an
        // AnimatedVectorDrawable, anything else (vector, ripple, selector...) a blank ColorDrawable.
        public static Drawable CreateFromXml(Resources r, System.Xml.XmlReader parser)
        {
            parser.MoveToContent();
            switch (parser.LocalName)
            {
                case "shape":
                    return new GradientDrawable();
                case "animated-vector":
                    return new AnimatedVectorDrawable();
                default:
                    return new ColorDrawable();
            }
        }

        public Rect Bounds
        {
            get { return bounds; }
            set { bounds = value; OnBoundsChange(value); }
        }

        public virtual int Alpha { get { return 255; } set { SetAlpha(value); } }

        public abstract int Opacity { get; }

        public abstract void Draw(Canvas canvas);

        public abstract void SetAlpha(int alpha);

        public abstract void SetColorFilter(ColorFilter colorFilter);

        protected virtual void OnBoundsChange(Rect bounds)
        {
        }

        // Nothing is rendered, so there is nothing to redraw.
        public void InvalidateSelf()
        {
        }

        // Runs what at uptime when, unless UnscheduleSelf comes first.
        public void ScheduleSelf(IRunnable what, long when)
        {
            var stamp = unscheduled;
            new Handler(Looper.MainLooper).PostDelayed(() =>
            {
                if (stamp == unscheduled)
                    what.Run();
            }, when - SystemClock.UptimeMillis());
        }

        public void UnscheduleSelf(IRunnable what)
        {
            unscheduled++;
        }
    }
}
