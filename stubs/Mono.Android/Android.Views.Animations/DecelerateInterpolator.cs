// Stand-in for Android's DecelerateInterpolator: 1 - (1 - t)^2.
namespace Android.Views.Animations
{
    public partial class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return 1 - (1 - input) * (1 - input);
        }
    }
}
