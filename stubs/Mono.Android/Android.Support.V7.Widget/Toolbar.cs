// Stand-in for the Support library's Toolbar: the app bar; once its activity's action bar shows Up, it holds
// the Up button (#up), whose tap raises NavigationClick.
using System;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    public partial class Toolbar : FrameLayout
    {
        private ImageButton _up;

        public Toolbar(Context context) : base(context)
        {
        }

        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        internal void ShowUp()
        {
            if (_up != null)
                return;
            _up = new ImageButton(Context) { Id = Resources.Table.Number("id", "up") };
            _up.Click += (s, e) => NavigationClick?.Invoke(this, new NavigationClickEventArgs());
            AddView(_up);
        }

        public partial class NavigationClickEventArgs : EventArgs
        {
        }
    }
}
