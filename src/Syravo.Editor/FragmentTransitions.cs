/*
 * Two transition sets that play a slide and a fade together: one slides from the edge given by a
 * gravity flag, the other uses Slide's default edge.
 */
using Android.Support.Transitions;
using Android.Views;

namespace Syravo.Editor
{
    public class FragmentBaseTransitionReEnter : TransitionSet
    {
        public FragmentBaseTransitionReEnter(GravityFlags gravityFlag)
        {
            SetOrdering(OrderingTogether);

            // The gravity value is cast to int as the slide edge.
            AddTransition(new Slide()
            {
                SlideEdge = (int)gravityFlag
            });
            AddTransition(new Fade());


        }
    }

    public class SlideAndEnter : TransitionSet
    {
        public SlideAndEnter()
        {
            SetOrdering(OrderingTogether);

            AddTransition(new Slide());
            AddTransition(new Fade());
        }
    }

   

    
}
