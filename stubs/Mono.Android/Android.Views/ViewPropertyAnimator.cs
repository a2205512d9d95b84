// Stand-in for Android's ViewPropertyAnimator: each property reaches its end value at once, or after the start delay.
using Android.OS;

namespace Android.Views
{
    public partial class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        long startDelay;

        internal ViewPropertyAnimator(View view)
        {
            this.view = view;
        }

        public ViewPropertyAnimator SetStartDelay(long startDelay)
        {
            this.startDelay = startDelay;
            return this;
        }

        public ViewPropertyAnimator Alpha(float value)
        {
            new Handler(Looper.MainLooper).PostDelayed(() => view.Alpha = value, startDelay);
            return this;
        }
    }
}
