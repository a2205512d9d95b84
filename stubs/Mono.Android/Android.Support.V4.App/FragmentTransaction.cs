// Stand-in for the Support library's FragmentTransaction: Add/Replace/AddToBackStack, run on the UI queue at Commit.
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace Android.Support.V4.App
{
    public partial class FragmentTransaction : Java.Lang.Object
    {
        private readonly FragmentManager _manager;
        private readonly List<(bool Replace, Fragment Fragment, int ContainerId, string Tag)> _steps = new List<(bool, Fragment, int, string)>();
        private bool _toBackStack;

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment)
        {
            _steps.Add((false, fragment, containerViewId, null));
            return this;
        }

        internal FragmentTransaction Add(Fragment fragment, string tag)
        {
            _steps.Add((false, fragment, 0, tag));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            _steps.Add((true, fragment, containerViewId, tag));
            return this;
        }

        public FragmentTransaction AddToBackStack(string name)
        {
            // The name is ignored here.
            _toBackStack = true;
            return this;
        }

        public int Commit()
        {
            Looper.MainLooper.Post(() =>
            {
                var ops = new List<(bool Add, Fragment Fragment, int ContainerId)>();
                foreach (var step in _steps)
                {
                    step.Fragment.Tag = step.Tag ?? step.Fragment.Tag;
                    if (step.Replace)
                        foreach (var old in _manager.Added.Where(a => a.ContainerId == step.ContainerId).ToList())
                            ops.Add((false, old.Fragment, old.ContainerId));
                    ops.Add((true, step.Fragment, step.ContainerId));
                }
                _manager.Execute(ops, _toBackStack);
            }, 0);
            // Android returns the back stack entry's id when AddToBackStack was called, and a
            // negative number otherwise; this stub always returns 0.
            return 0;
        }
    }
}
