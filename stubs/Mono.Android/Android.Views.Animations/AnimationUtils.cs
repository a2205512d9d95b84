// Stand-in for Android's AnimationUtils: interpolator resources all load as an ease-in-out curve.
using Android.Content;

namespace Android.Views.Animations
{
    public partial class AnimationUtils : Java.Lang.Object
    {
        public static IInterpolator LoadInterpolator(Context context, int id)
        {
            return new AccelerateDecelerateInterpolator();
        }
    }
}
