// Stand-in for Android's Toast: shown in the Device's screen dump for its length (2 s or 3.5 s).
using Android.Content;

namespace Android.Widget
{
    public partial class Toast : Java.Lang.Object
    {
        private string _text;
        private ToastLength _duration;

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { _text = text, _duration = duration };
        }

        public virtual void Show()
        {
            Android.Device.Current.ShowTransient("toast: \"" + _text + "\"", _duration == ToastLength.Long ? 3500 : 2000, null);
        }
    }
}
