// Stand-in for Android's TextView: holds its text (android:text, android:hint from the XML) and raises TextChanged.
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView : View
    {
        private string _text = "";

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public string Text
        {
            get { return _text; }
            set
            {
                var before = _text;
                _text = value ?? "";
                // Setting the same text raises nothing here, unlike Android, which notifies on
                // every set.
                if (before != _text)
                    TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(_text, 0, before.Length, _text.Length));
            }
        }

        public event System.EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

        internal string Hint;
        public GravityFlags Gravity { get; set; }
        public float TextSize { get; set; } = 14;

        /// <summary>
        /// The colour is ignored in this stub, unlike Android, which paints the text with it.
        /// </summary>
        public void SetTextColor(Color color)
        {
        }

        internal override void ReadAttributes(IAttributeSet attrs)
        {
            base.ReadAttributes(attrs);
            var table = Resources.Table;
            string value;
            if ((value = Attr(attrs, "text")) != null)
                _text = table.Text(value);
            if ((value = Attr(attrs, "hint")) != null)
                Hint = table.Text(value);
        }

        internal override void DumpState(StringBuilder sb)
        {
            if (_text != "")
                sb.Append(" \"").Append(_text.Replace("\n", "\\n")).Append('"');
            else if (Hint != null)
                sb.Append(" hint=\"").Append(Hint).Append('"');
        }
    }
}
