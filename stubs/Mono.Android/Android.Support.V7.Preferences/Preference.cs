// Stand-in for the support library's Preference: a keyed setting shown as a row (title, summary) whose
// id is named by its key, so that the Device taps it by key; a tap raises PreferenceClick, or opens its fragment.
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Preferences
{
    public partial class Preference : Java.Lang.Object
    {
        private string _title, _summary;
        private bool _enabled = true, _visible = true;
        private Bundle _extras;
        internal string FragmentName;
        internal string DefaultValue;
        internal PreferenceFragmentCompat Host;
        internal LinearLayout Row;
        private TextView _titleView, _summaryView;

        public Preference(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public string Key { get; set; }

        public string Title
        {
            get { return _title; }
            set { _title = value; Bind(); }
        }

        public string Summary
        {
            get { return _summary; }
            set { _summary = value; Bind(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Bind(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; Bind(); }
        }

        public Bundle Extras => _extras ?? (_extras = new Bundle());

        public ISharedPreferences SharedPreferences => Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Context);

        public event EventHandler<PreferenceChangeEventArgs> PreferenceChange;

        public event EventHandler<PreferenceClickEventArgs> PreferenceClick;

        // Android's onSetInitialValue: the stored value, or the default one (then stored).
        internal virtual void SetInitialValue()
        {
        }

        // The row on the screen, in the fragment's list.
        internal virtual void CreateView(ViewGroup list)
        {
            CreateRow(list);
        }

        internal void CreateRow(ViewGroup list)
        {
            // a row is as wide as the list and as high as Android's list items (72dp)
            Row = new LinearLayout(Context) { Orientation = Orientation.Vertical };
            Row.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)(72 * Context.Resources.DisplayMetrics.Density));
            if (Key != null)
                Row.Id = Context.Resources.Table.Number("id", Key);
            _titleView = new TextView(Context);
            _summaryView = new TextView(Context);
            Row.AddView(_titleView);
            Row.AddView(_summaryView);
            Row.Click += (s, e) => PerformClick();
            list.AddView(Row);
            Bind();
        }

        internal virtual void Bind()
        {
            if (Row == null)
                return;
            _titleView.Text = _title;
            _summaryView.Text = _summary;
            // Only null hides the summary here; Android also hides an empty one.
            _summaryView.Visibility = _summary == null ? ViewStates.Gone : ViewStates.Visible;
            Row.Enabled = _enabled;
            Row.Visibility = _visible ? ViewStates.Visible : ViewStates.Gone;
        }

        internal void PerformClick()
        {
            if (!Enabled)
                return;
            OnClick();
            if (PreferenceClick != null)
            {
                var args = new PreferenceClickEventArgs(true, this);
                PreferenceClick(this, args);
                if (args.Handled)
                    return;
            }
            Host?.OnPreferenceTreeClick(this);
        }

        internal virtual void OnClick()
        {
        }

        // The listeners may refuse a new value (Handled = false).
        internal bool CallChangeListener(Java.Lang.Object newValue)
        {
            if (PreferenceChange == null)
                return true;
            var args = new PreferenceChangeEventArgs(true, this, newValue);
            PreferenceChange(this, args);
            return args.Handled;
        }

        public partial interface IOnPreferenceChangeListener
        {
            bool OnPreferenceChange(Preference preference, Java.Lang.Object newValue);
        }

        public partial class PreferenceChangeEventArgs : EventArgs
        {
            public PreferenceChangeEventArgs(bool handled, Preference preference, Java.Lang.Object newValue)
            {
                Handled = handled;
                Preference = preference;
                NewValue = newValue;
            }

            public bool Handled { get; set; }
            public Preference Preference { get; }
            public Java.Lang.Object NewValue { get; }
        }

        public partial class PreferenceClickEventArgs : EventArgs
        {
            public PreferenceClickEventArgs(bool handled, Preference preference)
            {
                Handled = handled;
                Preference = preference;
            }

            public bool Handled { get; set; }
            public Preference Preference { get; }
        }
    }
}
