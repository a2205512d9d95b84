// Stand-in for Android's ViewAnimationUtils: a circular reveal is an animator that changes nothing but ends.
using Android.Animation;

namespace Android.Views
{
    public sealed partial class ViewAnimationUtils : Java.Lang.Object
    {
        public static Animator CreateCircularReveal(View view, int centerX, int centerY, float startRadius, float endRadius)
        {
            return new ValueAnimator();
        }
    }
}
