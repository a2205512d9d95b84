// Stand-in for Android's AccelerateDecelerateInterpolator: cos((t + 1) * pi) / 2 + 0.5.
using System;

namespace Android.Views.Animations
{
    public partial class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input)
        {
            return (float)(Math.Cos((input + 1) * Math.PI) / 2.0) + 0.5f;
        }
    }
}
