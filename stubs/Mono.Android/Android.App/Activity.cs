// Stand-in for Android's Activity: created and driven through its lifecycle by Android.Device
// (OnCreate/OnStart/OnResume, OnPause/OnStop/OnDestroy), with its window, content view, menu and results.
using System;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public partial class Activity : Context
    {
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal Menu OptionsMenu;

        public Activity()
        {
            Window = new Window(this);
        }

        public Intent Intent { get; set; }
        public Window Window { get; }
        public bool IsDestroyed { get; internal set; }
        internal bool IsFinishing;
        /// <summary>
        /// A new inflater is made on each get, unlike Android, which returns the same instance each
        /// time.
        /// </summary>
        public MenuInflater MenuInflater => new MenuInflater(this);
        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        /// <summary>
        /// Overrides of these callbacks can skip the base call unnoticed here, unlike Android,
        /// which throws SuperNotCalledException when an onCreate, onStart, onResume, onPause,
        /// onStop or onDestroy override does not call it.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnActivityReenter(int resultCode, Intent data)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnUserInteraction()
        {
        }

        // The lifecycle calls, for Android.Device.
        internal void PerformCreate(Bundle state) => OnCreate(state);
        internal void PerformStart() => OnStart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public void SetContentView(int layoutResID)
        {
            Window.Content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Window.Content, true);
        }

        public void SetContentView(View view)
        {
            Window.Content.RemoveAllViews();
            Window.Content.AddView(view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Window.DecorView.FindViewById<T>(id);
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                Looper.MainLooper.Post(action, 0);
        }

        public void StartActivityForResult(Intent intent, int requestCode, Bundle options)
        {
            Android.Device.Current.Launch(this, intent, requestCode, options);
        }

        public void SetResult(Result resultCode)
        {
            ResultCode = resultCode;
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            Android.Device.Current.Finish(this);
        }

        /// <summary>
        /// Finishes at once with no exit transition, unlike Android, which plays the return
        /// transition before finishing.
        /// </summary>
        public void FinishAfterTransition()
        {
            Finish();
        }
    }
}
