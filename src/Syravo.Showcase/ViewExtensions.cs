using System;
using Android.Animation;
using Android.Views;
using Android.Views.Animations;

namespace Syravo.Showcase
{
    /// <summary>
    /// Each helper animates one float property from its current value to `to`. The property name
    /// string must match the View property exactly.
    /// </summary>
    internal static class ViewExtensions
    {
        /// <summary>
        /// Animates the translationY value for an view.
        /// </summary>
        /// <param name="self">View</param>
        /// <param name="to">To value</param>
        /// <param name="duration">Duration</param>
        /// <param name="delay">Delay</param>
        /// <param name="timeInterpolator">Plays the animation with the corresponding 
        /// interpolator to the new @paramref timeInterpolator if 
        /// the paramref timeInterpolator is not null</param>
        public static void AnimateYTranslation(this View self, float to, int duration, int delay = 0,
            ITimeInterpolator timeInterpolator = null, EventHandler animEnd = null)
        {
            // Giving only a target value makes ObjectAnimator start from the view's current
            // translationY.
            var objAnimator = ObjectAnimator.OfFloat(self, "translationY", to);
            // Delay and duration are in milliseconds. The delay postpones the start without
            // changing the duration.
            objAnimator.StartDelay = delay;
            objAnimator.SetDuration(duration);

            // With no interpolator given, ObjectAnimator's default easing is used.
            if (timeInterpolator != null)
            {
                objAnimator.SetInterpolator(timeInterpolator);
            }

            objAnimator.Start();

            // The end handler is attached only when supplied; it is added after Start and still
            // receives the end of the run.
            if (animEnd != null)
            {
                objAnimator.AnimationEnd += animEnd;
            }
        }

        /// <summary>
        /// Animates the translationX value for an view.
        /// </summary>
        /// <param name="self">View</param>
        /// <param name="to">To value</param>
        /// <param name="duration">Duration</param>
        /// <param name="delay">Delay</param>
        /// <param name="timeInterpolator">Plays the animation with the corresponding 
        /// interpolator to the new @paramref timeInterpolator if 
        /// the paramref timeInterpolator is not null</param>
        public static void AnimateXTranslation(this View self, float to, int duration, int delay = 0,
          ITimeInterpolator timeInterpolator = null, EventHandler animEnd = null)
        {
            // Same as AnimateYTranslation, but on translationX.
            var objAnimator = ObjectAnimator.OfFloat(self, "translationX", to);
            objAnimator.StartDelay = delay;
            objAnimator.SetDuration(duration);

            if (timeInterpolator != null)
            {
                objAnimator.SetInterpolator(timeInterpolator);
            }

            objAnimator.Start();

            if (animEnd != null)
            {
                objAnimator.AnimationEnd += animEnd;
            }
        }


        /// <summary>
        /// Animates the alpha value for an view.
        /// </summary>
        /// <param name="self">View</param>
        /// <param name="to">To value</param>
        /// <param name="duration">Duration</param>
        /// <param name="delay">Delay</param>
        /// <param name="timeInterpolator">Plays the animation with the corresponding 
        /// interpolator to the new @paramref timeInterpolator if 
        /// the paramref timeInterpolator is not null</param>
        public static void AnimateFade(this View self, float to, int duration, int delay = 0, 
            ITimeInterpolator timeInterpolator = null, EventHandler animEnd = null)
        {
            // Same pattern on alpha, where 0 is transparent and 1 is opaque.
            var objAnimator = ObjectAnimator.OfFloat(self, "alpha", to);
            objAnimator.StartDelay = delay;
            objAnimator.SetDuration(duration);

            if (timeInterpolator != null)
            {
                objAnimator.SetInterpolator(timeInterpolator);
            }

            objAnimator.Start();

            if(animEnd != null)
            {
                objAnimator.AnimationEnd += animEnd;
            }
        }
    }
}
