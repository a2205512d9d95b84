// Stand-in for the Support library's FragmentManager: the fragments of an activity by container, and a back
// stack of committed transactions (Back or PopBackStack undoes the last one).
using System.Collections.Generic;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public partial class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity _activity;
        internal readonly List<(Fragment Fragment, int ContainerId)> Added = new List<(Fragment, int)>();
        private readonly List<List<(bool Add, Fragment Fragment, int ContainerId)>> _backStack = new List<List<(bool, Fragment, int)>>();

        internal FragmentManager(FragmentActivity activity)
        {
            _activity = activity;
        }

        public int BackStackEntryCount => _backStack.Count;

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        public void PopBackStack()
        {
            Looper.MainLooper.Post(() => PopNow(), 0);
        }

        private ViewGroup Container(int id)
        {
            return id == 0 ? null : _activity.FindViewById<ViewGroup>(id);
        }

        internal void AddNow(Fragment fragment, int containerId, bool returning)
        {
            Added.Add((fragment, containerId));
            fragment.PerformAdd(_activity, Container(containerId), returning);
        }

        internal void RemoveNow(Fragment fragment, bool keep)
        {
            int index = Added.FindIndex(a => a.Fragment == fragment);
            if (index < 0)
                return;
            var containerId = Added[index].ContainerId;
            Added.RemoveAt(index);
            fragment.PerformRemove(Container(containerId), keep);
        }

        // Runs a committed transaction's operations; kept on the back stack if it asked to be.
        internal void Execute(List<(bool Add, Fragment Fragment, int ContainerId)> ops, bool toBackStack)
        {
            // Each operation takes effect at once, in list order, when this runs, whereas
            // Android's FragmentManager carries out a committed transaction later on the main
            // thread unless it is executed immediately.
            foreach (var op in ops)
                if (op.Add)
                    AddNow(op.Fragment, op.ContainerId, false);
                else
                    RemoveNow(op.Fragment, toBackStack);
            if (toBackStack)
                _backStack.Add(ops);
        }

        internal bool PopNow()
        {
            if (_backStack.Count == 0)
                return false;
            var ops = _backStack[_backStack.Count - 1];
            _backStack.RemoveAt(_backStack.Count - 1);
            for (int i = ops.Count - 1; i >= 0; i--)
                if (ops[i].Add)
                    RemoveNow(ops[i].Fragment, false);
                else
                    AddNow(ops[i].Fragment, ops[i].ContainerId, true);
            return true;
        }
    }
}
