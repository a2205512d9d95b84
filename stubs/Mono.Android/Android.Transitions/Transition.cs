// Stand-in for Android's Transition: the changes it would animate happen at once.
using System;
using Android.Animation;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Transitions
{
    public abstract partial class Transition : Java.Lang.Object
    {
        public Transition()
        {
        }

        protected Transition(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public Transition(Context context, IAttributeSet attrs)
        {
        }

        public PathMotion PathMotion { get; set; }

        public virtual string[] GetTransitionProperties()
        {
            return null;
        }

        public abstract void CaptureStartValues(TransitionValues transitionValues);

        public abstract void CaptureEndValues(TransitionValues transitionValues);

        public virtual Animator CreateAnimator(ViewGroup sceneRoot, TransitionValues startValues, TransitionValues endValues)
        {
            return null;
        }

        /// <summary>
        /// The duration is dropped, unlike Android, which keeps it for the animators.
        /// </summary>
        public virtual Transition SetDuration(long duration)
        {
            return this;
        }

        public virtual Transition SetInterpolator(ITimeInterpolator interpolator)
        {
            return this;
        }

        /// <summary>
        /// Ignored, unlike Android, where added targets limit the transition.
        /// </summary>
        public virtual Transition AddTarget(int targetId)
        {
            return this;
        }

        public virtual Transition ExcludeTarget(int targetId, bool exclude)
        {
            return this;
        }
    }
}
