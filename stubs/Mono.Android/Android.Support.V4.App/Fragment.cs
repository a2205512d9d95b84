// Stand-in for the Support library's Fragment: added to its activity by a FragmentManager, it goes through
// OnCreate, OnCreateView (its view goes into the container), OnStart, OnResume; removed: OnPause, OnStop, OnDestroyView, OnDestroy.
// Its enter/reenter transition (a Support transition) runs when it is added.
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public partial class Fragment : Java.Lang.Object
    {
        private FragmentManager _childFragmentManager;
        private bool _created;

        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public Resources Resources => Activity.Resources;
        public LayoutInflater LayoutInflater => LayoutInflater.From(Activity);
        public View View { get; internal set; }
        public string Tag { get; internal set; }
        public Bundle Arguments { get; set; }
        public FragmentManager ChildFragmentManager => _childFragmentManager ??= new FragmentManager(Activity);

        public Java.Lang.Object EnterTransition { get; set; }
        public Java.Lang.Object ExitTransition { get; set; }
        public Java.Lang.Object ReenterTransition { get; set; }
        public Java.Lang.Object ReturnTransition { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public void StartActivity(Intent intent)
        {
            Activity.StartActivity(intent);
        }

        // Added to a container of the activity (or shown as a dialog); `returning` = brought back from the back stack.
        internal virtual void PerformAdd(FragmentActivity activity, ViewGroup container, bool returning)
        {
            Activity = activity;
            if (!_created)
            {
                _created = true;
                // Saved state is always null here, while the library passes the saved Bundle when
                // it recreates a fragment.
                OnCreate(null);
            }
            View = OnCreateView(LayoutInflater, container, null);
            if (View != null && container != null)
                container.AddView(View);
            OnStart();
            OnResume();
            if ((returning ? ReenterTransition ?? EnterTransition : EnterTransition) is Android.Support.Transitions.Transition transition)
                new Handler(Looper.MainLooper).Post(transition.Run);
        }

        // Taken off the screen; `keep` = it stays on the back stack (not destroyed).
        internal virtual void PerformRemove(ViewGroup container, bool keep)
        {
            OnPause();
            OnStop();
            if (View != null)
            {
                container?.RemoveView(View);
                OnDestroyView();
            }
            View = null;
            if (!keep)
                OnDestroy();
        }
    }
}
