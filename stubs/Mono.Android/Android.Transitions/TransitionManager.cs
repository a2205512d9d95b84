// Stand-in for Android's TransitionManager: the scene's changes happen at once, nothing is animated.
using Android.Views;

namespace Android.Transitions
{
    public partial class TransitionManager : Java.Lang.Object
    {
        public static void BeginDelayedTransition(ViewGroup sceneRoot, Transition transition)
        {
        }
    }
}
