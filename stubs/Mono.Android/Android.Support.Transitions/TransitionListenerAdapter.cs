// Stand-in for the Support library's TransitionListenerAdapter: a listener whose methods do nothing.
namespace Android.Support.Transitions
{
    public partial class TransitionListenerAdapter : Java.Lang.Object, Transition.ITransitionListener
    {
        public virtual void OnTransitionCancel(Transition transition)
        {
        }

        public virtual void OnTransitionEnd(Transition transition)
        {
        }

        public virtual void OnTransitionPause(Transition transition)
        {
        }

        public virtual void OnTransitionResume(Transition transition)
        {
        }

        public virtual void OnTransitionStart(Transition transition)
        {
        }
    }
}
