// Stand-in for Android's Dialog: while shown, its view is on the Device's screen (above the activity).
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public partial class Dialog : Java.Lang.Object
    {
        internal readonly LinearLayout Frame;

        public Dialog(Context context)
        {
            Context = context;
            Frame = new LinearLayout(context) { Orientation = Orientation.Vertical };
        }

        public Context Context { get; }
        internal System.Action Dismissed;
        internal bool IsShowing;

        public virtual void Show()
        {
            IsShowing = true;
            Android.Device.Current.OpenWindow(this, "dialog", Frame);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Android.Device.Current.CloseWindow(this);
            Dismissed?.Invoke();
        }

        public void SetContentView(View view)
        {
            Frame.RemoveAllViews();
            Frame.AddView(view);
        }
    }
}
