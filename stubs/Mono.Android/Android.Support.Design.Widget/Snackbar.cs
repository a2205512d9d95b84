// Stand-in for the design library's Snackbar: shown in the Device's screen dump for its duration; its action
// is the button "snackbar_action".
using System;
using Android.Views;
using Android.Widget;

namespace Android.Support.Design.Widget
{
    public sealed partial class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2;
        public const int LengthShort = -1;
        public const int LengthLong = 0;

        private string _text;
        private int _duration;
        private Button _action;
        private View _view;

        public static Snackbar Make(View view, string text, int duration)
        {
            return new Snackbar { _view = view, _text = text, _duration = duration };
        }

        public Snackbar SetAction(string text, Action<View> clickHandler)
        {
            // Android hides the action when the text is empty or the handler is null; this stub
            // always makes the button.
            _action = new Button(_view.Context) { Text = text, Id = Android.Device.Current.Resources.Table.Number("id", "snackbar_action") };
            _action.Click += (s, e) =>
            {
                clickHandler(_action);
                Dismiss();
            };
            return this;
        }

        public Snackbar SetDuration(int duration)
        {
            _duration = duration;
            return this;
        }

        public void Show()
        {
            int ms = _duration == LengthIndefinite ? int.MaxValue : _duration == LengthShort ? 1500 : _duration == LengthLong ? 2750 : _duration;
            Android.Device.Current.ShowTransient("snackbar: \"" + _text + "\"" + (_action != null ? " [" + _action.Text + "]" : ""), ms, this, _action);
        }

        public void Dismiss()
        {
            Android.Device.Current.HideTransient(this);
        }
    }
}
