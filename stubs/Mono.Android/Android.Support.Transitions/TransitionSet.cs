// Stand-in for the Support library's TransitionSet: its transitions end together with it.
using System.Collections.Generic;

namespace Android.Support.Transitions
{
    public partial class TransitionSet : Transition
    {
        public const int OrderingTogether = 0;

        readonly List<Transition> transitions = new List<Transition>();

        public TransitionSet SetOrdering(int ordering)
        {
            // The ordering is ignored, so even Android's sequential ordering runs everything
            // together here.
            return this;
        }

        public TransitionSet AddTransition(Transition transition)
        {
            transitions.Add(transition);
            return this;
        }

        internal override void Run()
        {
            foreach (var transition in transitions)
                transition.Run();
            base.Run();
        }
    }
}
