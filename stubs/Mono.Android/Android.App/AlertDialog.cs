// Stand-in for Android's AlertDialog: title, message and buttons (ids button1 = positive, button2 = negative,
// button3 = neutral); a button click calls its handler and dismisses the dialog.
using System;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    public partial class AlertDialog : Dialog
    {
        internal AlertDialog(Context context) : base(context)
        {
        }

        public partial class Builder : Java.Lang.Object
        {
            private readonly Context _context;
            private string _title, _message;
            private readonly (string Text, EventHandler<DialogClickEventArgs> Handler)[] _buttons = new (string, EventHandler<DialogClickEventArgs>)[3];

            public Builder(Context context)
            {
                _context = context;
            }

            public Builder SetTitle(string title)
            {
                _title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _message = message;
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                _buttons[0] = (_context.GetString(textId), handler);
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(_context);
                if (_title != null)
                    dialog.Frame.AddView(new TextView(_context) { Text = _title });
                if (_message != null)
                    dialog.Frame.AddView(new TextView(_context) { Text = _message, Id = _context.Resources.Table.Number("id", "message") });
                var ids = new[] { "button1", "button2", "button3" };
                var which = new[] { -1, -2, -3 };
                for (int i = 0; i < 3; i++)
                {
                    if (_buttons[i].Text == null)
                        continue;
                    var handler = _buttons[i].Handler;
                    int w = which[i];
                    var button = new Button(_context) { Text = _buttons[i].Text, Id = _context.Resources.Table.Number("id", ids[i]) };
                    button.Click += (s, e) =>
                    {
                        handler?.Invoke(dialog, new DialogClickEventArgs(w));
                        dialog.Dismiss();
                    };
                    dialog.Frame.AddView(button);
                }
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}
