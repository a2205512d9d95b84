// Stand-in for Android's AccelerateInterpolator: t * t.
namespace Android.Views.Animations
{
    public partial class AccelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return input * input;
        }
    }
}
