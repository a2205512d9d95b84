// Stand-in for Java's Runnable, as Xamarin binds it: a Runnable around an Action.
using System;

namespace Java.Lang
{
    public partial class Runnable : Object, IRunnable
    {
        private readonly Action _action;

        public Runnable(Action action)
        {
            _action = action;
        }

        public void Run()
        {
            _action();
        }
    }
}
