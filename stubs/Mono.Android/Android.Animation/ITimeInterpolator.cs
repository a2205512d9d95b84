// Stand-in for Android's TimeInterpolator: maps elapsed fraction to animated fraction.
namespace Android.Animation
{
    public partial interface ITimeInterpolator
    {
        float GetInterpolation(float input);
    }
}
