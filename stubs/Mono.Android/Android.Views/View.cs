// Stand-in for Android's View: holds its state (id, visibility, alpha, size, drawables...), raises its events;
// nothing is drawn on a screen. Sizes come from the layout params (match_parent = the parent's size).
using System;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public const int NoId = -1;
        private EventHandler _click;
        private EventHandler<LongClickEventArgs> _longClick;
        private EventHandler<TouchEventArgs> _touch;
        internal int? FixedWidth, FixedHeight;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs) : this(context)
        {
            if (attrs != null)
                ReadAttributes(attrs);
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs)
        {
        }

        public Context Context { get; }
        public Resources Resources => Context.Resources;
        public int Id { get; set; } = NoId;
        public ViewStates Visibility { get; set; } = ViewStates.Visible;
        public float Alpha { get; set; } = 1;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool ClipToOutline { get; set; }
        public Drawable Background { get; set; }
        public Drawable Foreground { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent { get; internal set; }

        /// <summary>
        /// Width and Height are worked out from the layout params on each read in this stub, while
        /// Android's are set by a layout pass and stay 0 before one.
        /// </summary>
        public int Width => Size(true);
        public int Height => Size(false);

        // clamp = false: the size a wrap_content group measures its children at (no asking the group back).
        internal int Size(bool width, bool clamp = true)
        {
            int? fixedSize = width ? FixedWidth : FixedHeight;
            if (fixedSize.HasValue)
                return fixedSize.Value;
            if (!(Parent is View parent))
                return 0;
            var lp = LayoutParameters;
            int spec = lp == null ? ViewGroup.LayoutParams.WrapContent : width ? lp.Width : lp.Height;
            if (spec >= 0)
                return spec;
            if (spec == ViewGroup.LayoutParams.MatchParent)
                return width ? parent.Width : parent.Height;
            return clamp ? Math.Min(WrapSize(width), width ? parent.Width : parent.Height) : WrapSize(width);
        }

        // The size of wrap_content.
        internal virtual int WrapSize(bool width)
        {
            // wrap_content gives a fixed 48 dp here (144 px at density 3), while Android measures
            // the content.
            return (int)(48 * Resources.DisplayMetrics.Density);
        }

        // Reads the common android: attributes of a layout XML element.
        internal virtual void ReadAttributes(IAttributeSet attrs)
        {
            var table = Resources.Table;
            string value;
            if ((value = Attr(attrs, "id")) != null)
                Id = table.IdOf(value);
            if ((value = Attr(attrs, "visibility")) != null)
                Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if ((value = Attr(attrs, "enabled")) != null)
                Enabled = table.Text(value) == "true";
            if ((value = Attr(attrs, "clickable")) != null)
                Clickable = table.Text(value) == "true";
            if ((value = Attr(attrs, "alpha")) != null)
                Alpha = float.Parse(table.Text(value), System.Globalization.CultureInfo.InvariantCulture);
            if ((value = Attr(attrs, "background")) != null)
                Background = DrawableOf(value);
        }

        internal static string Attr(IAttributeSet attrs, string name)
        {
            return attrs.GetAttributeValue(ResourceTable.AndroidNs.NamespaceName, name);
        }

        // "@drawable/x" -> the drawable; a colour -> a ColorDrawable; a theme attribute ("?attr/..") -> none.
        internal Drawable DrawableOf(string value)
        {
            var table = Resources.Table;
            if (value.StartsWith("@drawable/") || value.StartsWith("@mipmap/"))
            {
                var parts = value.Substring(1).Split('/');
                return Context.GetDrawable(table.Number(parts[0], parts[1]));
            }
            // Theme attributes give no drawable in this stub, while Android resolves them against
            // the theme.
            if (value.StartsWith("@null") || value.StartsWith("?"))
                return null;
            return new ColorDrawable(Color.ParseColor(table.Text(value)));
        }

        public event EventHandler Click
        {
            add { _click += value; Clickable = true; }
            remove { _click -= value; }
        }

        public event EventHandler<LongClickEventArgs> LongClick
        {
            add { _longClick += value; }
            remove { _longClick -= value; }
        }

        public event EventHandler<TouchEventArgs> Touch
        {
            add { _touch += value; }
            remove { _touch -= value; }
        }

        public bool PerformClick()
        {
            if (_click == null)
                return false;
            _click(this, EventArgs.Empty);
            return true;
        }

        public bool PerformLongClick()
        {
            if (_longClick == null)
                return false;
            var args = new LongClickEventArgs(true);
            _longClick(this, args);
            return args.Handled;
        }

        // A touch reaches the Touch handlers first, then OnTouchEvent (whose default clicks on release).
        internal virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (_touch != null && Enabled)
            {
                var args = new TouchEventArgs(true, e);
                _touch(this, args);
                if (args.Handled)
                    return true;
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!Clickable)
                return false;
            // A click needs only an Up action in this stub, while Android also needs an earlier
            // Down on the view with the pointer still inside it.
            if (e.Action == MotionEventActions.Up && Enabled)
                PerformClick();
            return true;
        }

        public static Android.Util.Property Y { get; } = new ViewProperty("y");

        private sealed partial class ViewProperty : Android.Util.Property
        {
            internal ViewProperty(string name) : base(name)
            {
            }
        }

        public void SetX(float x)
        {
            // The view's left is taken as 0, so x becomes the translation, while Android sets
            // translationX to x minus the view's left.
            TranslationX = x;
        }

        public void SetY(float y)
        {
            TranslationY = y;
        }

        public void SetWillNotDraw(bool willNotDraw)
        {
        }

        public void GetLocationInWindow(int[] location)
        {
            // Only translations, and end or right gravity in a vertical LinearLayout, move the
            // point in this stub, while Android adds each view's laid-out left and top and
            // subtracts scrolling.
            float x = 0, y = 0;
            for (var v = this; v != null; v = v.Parent as View)
            {
                x += v.TranslationX;
                y += v.TranslationY;
                // in a column, a child with layout_gravity end or right sits at the column's end
                if (v.Parent is Android.Widget.LinearLayout { Orientation: Android.Widget.Orientation.Vertical } column
                    && v.LayoutParameters is Android.Widget.LinearLayout.LayoutParams { Gravity: GravityFlags.End or GravityFlags.Right })
                    x += column.Width - v.Width;
            }
            location[0] = (int)x;
            location[1] = (int)y;
        }

        public virtual void Draw(Canvas canvas)
        {
            Background?.Draw(canvas);
            OnDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        public bool Post(Action action)
        {
            Android.OS.Looper.MainLooper.Post(action, 0);
            return true;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return id == Id ? this : null;
        }

        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return LayoutInflater.From(context).Inflate(resource, root);
        }

        // One line of the screen dump (and the lines of the children).
        internal virtual void Dump(StringBuilder sb, string indent)
        {
            sb.Append(indent).Append(GetType().Name);
            if (Id != NoId)
                sb.Append(" #").Append(Android.Device.IdName(Id) ?? Id.ToString());
            DumpState(sb);
            if (!Enabled)
                sb.Append(" [disabled]");
            sb.Append('\n');
        }

        internal virtual void DumpState(StringBuilder sb)
        {
        }

        public partial class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public partial class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }
    }
}
