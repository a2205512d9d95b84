/*
 * A base fragment that gives every editor tool the same slide transitions, all set in the
 * constructor. Tools leave by sliding out toward the top in 180 ms and return from the top. When a
 * tool's enter transition ends, the attached listener calls EditorNavigation.NavigationComplete,
 * so navigation learns that the new tool is on screen.
 */
using Android.Support.Transitions;
using Android.Support.V4.App;
using Android.Views;
using static Android.Support.Transitions.Transition;

namespace Syravo.Editor.Fragments.Editor
{
    public class EditorToolFragment : Fragment
    {
        /// <summary>
        /// Only OnTransitionEnd does anything. A cancelled or paused enter transition does not
        /// report completion.
        /// </summary>
        public class EnterTransListener : Java.Lang.Object, ITransitionListener
        {
            public void OnTransitionCancel(Transition transition)
            {

            }

            public void OnTransitionEnd(Transition transition)
            {
                Singleton.EditorNavigation.NavigationComplete();
            }

            public void OnTransitionPause(Transition transition)
            {

            }

            public void OnTransitionResume(Transition transition)
            {

            }

            public void OnTransitionStart(Transition transition)
            {
            }
        }

        /// <summary>
        /// Each instance gets its own listener and its own transition objects.
        /// </summary>
        public EditorToolFragment()
        {

            var listener = new EnterTransListener();
            var enterTransition = new Android.Support.Transitions.Slide();
            enterTransition.AddListener(listener);

            EnterTransition = enterTransition;
            ReenterTransition = new Android.Support.Transitions.Slide()
            {
                SlideEdge = (int)GravityFlags.Top
            };
            var exitTransition = new Android.Support.Transitions.Slide()
            {
                SlideEdge = (int)GravityFlags.Top,
            };
            // The exit slide runs for 180 ms, shorter than the other slides.
            exitTransition.SetDuration(180);
            ExitTransition = exitTransition;
            // The return transition uses the default Slide settings, unlike the top-edge exit and
            // reenter slides.
            ReturnTransition = new Android.Support.Transitions.Slide();
        }
    }
}
