// Stand-in for Android's Interpolator (a TimeInterpolator).
using Android.Animation;

namespace Android.Views.Animations
{
    public partial interface IInterpolator : ITimeInterpolator
    {
    }
}
