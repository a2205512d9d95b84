/*
 * Holds a shared transition name constant and a static flag, plus a listener forwarding transition
 * end to a callback.
 */
using System;
using Android.Support.Transitions;
using Android.Util;

namespace Syravo.Editor
{
    public class EditorTransitionHelper
    {
        public const string CornerValueName = "CornerValue";
        public static bool ShouldPostopenExitTransition = false;

    }

    public class TranistionListener : TransitionListenerAdapter
    {
        public override void OnTransitionEnd(Transition transition)
        {
            // The callback runs before the base handler; a null callback is skipped.
            OnTransitionEnded?.Invoke();
            base.OnTransitionEnd(transition);
            
        }

        public System.Action OnTransitionEnded;
    }
}
