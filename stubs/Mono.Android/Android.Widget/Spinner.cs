// Stand-in for Android's Spinner: shows the selected one of its entries (android:entries); Device.Tap(id, n)
// picks entry n from its drop-down. A new selection raises ItemSelected.
using System;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class Spinner : AdapterView
    {
        private string[] _entries = new string[0];

        public Spinner(Context context) : base(context)
        {
        }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Spinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public int SelectedItemPosition { get; private set; }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public void SetSelection(int position)
        {
            if (position == SelectedItemPosition)
                return;
            SelectedItemPosition = position;
            // The view argument is null here, unlike Android, which passes the selected item's
            // view.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }

        internal override void ReadAttributes(IAttributeSet attrs)
        {
            base.ReadAttributes(attrs);
            if (Attr(attrs, "entries") is string entries)
                _entries = Resources.Table.Value("array", entries.Substring(entries.IndexOf('/') + 1)).Elements()
                    .Select(e => Resources.Table.Text(e.Value)).ToArray();
        }

        internal override View ItemView(int position)
        {
            if (position < 0 || position >= _entries.Length)
                return null;
            var item = new TextView(Context) { Text = _entries[position] };
            item.Click += (s, e) => SetSelection(position);
            return item;
        }

        internal override void DumpState(StringBuilder sb)
        {
            base.DumpState(sb);
            if (SelectedItemPosition < _entries.Length)
                sb.Append(" \"").Append(_entries[SelectedItemPosition]).Append('"');
        }
    }
}
