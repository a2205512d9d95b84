/*
 * Static hooks for the intro: an intro kind, a completion handler and an Action<Action> pre-start
 * callback.
 */
using System;

namespace Syravo.Intro
{
    public static class IntroHelper
    {
        public enum IntroType { Complete, ChangeLog }

        public static EventHandler IntroCompleted;

        public static Action<Action> OnPrestart;
    }
}
