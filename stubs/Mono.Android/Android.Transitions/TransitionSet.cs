// Stand-in for Android's TransitionSet: a group of transitions.
using System.Collections.Generic;

namespace Android.Transitions
{
    public partial class TransitionSet : Transition
    {
        /// <summary>
        /// Ordering and added transitions are both ignored in this stub, while Android's set keeps
        /// them.
        /// </summary>
        public TransitionSet SetOrdering(TransitionOrdering ordering)
        {
            return this;
        }

        public TransitionSet AddTransition(Transition transition)
        {
            return this;
        }

        public override void CaptureStartValues(TransitionValues transitionValues)
        {
        }

        public override void CaptureEndValues(TransitionValues transitionValues)
        {
        }
    }
}
