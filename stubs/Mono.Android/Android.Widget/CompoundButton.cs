// Stand-in for Android's CompoundButton: a checkable button (android:checked), toggled by a click.
using System;
using System.Text;
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public abstract partial class CompoundButton : Button
    {
        private bool _checked;

        protected CompoundButton(Context context) : base(context)
        {
            Click += (s, e) => Toggle();
        }

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Click += (s, e) => Toggle();
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        internal override void ReadAttributes(IAttributeSet attrs)
        {
            base.ReadAttributes(attrs);
            if (Attr(attrs, "checked") is string value)
                _checked = Resources.Table.Text(value) == "true";
        }

        internal override void DumpState(StringBuilder sb)
        {
            base.DumpState(sb);
            if (_checked)
                sb.Append(" [checked]");
        }

        public partial class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }
}
