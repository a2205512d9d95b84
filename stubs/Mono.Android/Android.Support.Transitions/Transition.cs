// Stand-in for the Support library's Transition: it ends at once, calling its listeners
// (see TransitionManager.BeginDelayedTransition).
using System.Collections.Generic;
using Android.Animation;

namespace Android.Support.Transitions
{
    public abstract partial class Transition : Java.Lang.Object
    {
        internal readonly List<ITransitionListener> Listeners = new List<ITransitionListener>();

        public Transition AddListener(ITransitionListener listener)
        {
            Listeners.Add(listener);
            return this;
        }

        /// <summary>
        /// The value is ignored, as are the start delay and interpolator below.
        /// </summary>
        public virtual Transition SetDuration(long duration)
        {
            return this;
        }

        public virtual Transition SetStartDelay(long startDelay)
        {
            return this;
        }

        public virtual Transition SetInterpolator(ITimeInterpolator interpolator)
        {
            return this;
        }

        internal virtual void Run()
        {
            foreach (var listener in Listeners.ToArray())
                listener.OnTransitionStart(this);
            foreach (var listener in Listeners.ToArray())
                listener.OnTransitionEnd(this);
        }

        public partial interface ITransitionListener
        {
            void OnTransitionCancel(Transition transition);

            void OnTransitionEnd(Transition transition);

            void OnTransitionPause(Transition transition);

            void OnTransitionResume(Transition transition);

            void OnTransitionStart(Transition transition);
        }
    }
}
