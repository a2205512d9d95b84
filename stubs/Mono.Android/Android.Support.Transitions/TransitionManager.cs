// Stand-in for the Support library's TransitionManager: the scene's changes happen at once; the
// transition's end (its listeners, and those of the transitions in it) is posted to the UI queue.
using Android.OS;
using Android.Views;

namespace Android.Support.Transitions
{
    public partial class TransitionManager : Java.Lang.Object
    {
        public static void BeginDelayedTransition(ViewGroup sceneRoot)
        {
        }

        public static void BeginDelayedTransition(ViewGroup sceneRoot, Transition transition)
        {
            if (transition != null)
                new Handler(Looper.MainLooper).Post(transition.Run);
        }
    }
}
