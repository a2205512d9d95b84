// Stand-in for Android's ValueAnimator: at its end it raises Update once with the last value.
using System;

namespace Android.Animation
{
    public partial class ValueAnimator : Animator
    {
        internal Java.Lang.Object EndValue;

        public static ValueAnimator OfInt(params int[] values)
        {
            return new ValueAnimator { EndValue = values[values.Length - 1] };
        }

        public Java.Lang.Object AnimatedValue => EndValue;

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        /// <summary>
        /// Update fires only once, at the end, with the last value, unlike Android, which raises it
        /// on every frame.
        /// </summary>
        internal override void SetEndValues()
        {
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
        }

        public partial class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation)
            {
                Animation = animation;
            }

            public ValueAnimator Animation { get; }
        }
    }
}
