// Stand-in for the support library's SwitchPreferenceCompat: an on/off setting (a bool under its key in
// the default SharedPreferences); a tap offers the other value to PreferenceChange and keeps it if accepted.
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Preferences
{
    public partial class SwitchPreferenceCompat : Preference
    {
        private bool _checked;
        private Switch _switch;

        public SwitchPreferenceCompat(Context context) : base(context)
        {
        }

        internal bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                SharedPreferences.Edit().PutBoolean(Key, value).Commit();
                Bind();
            }
        }

        internal override void SetInitialValue()
        {
            Checked = SharedPreferences.GetBoolean(Key, DefaultValue == "true");
        }

        internal override void OnClick()
        {
            bool newValue = !Checked;
            if (CallChangeListener(newValue))
                Checked = newValue;
        }

        internal override void CreateView(ViewGroup list)
        {
            CreateRow(list);
            _switch = new Switch(Context);
            Row.AddView(_switch);
            Bind();
        }

        internal override void Bind()
        {
            base.Bind();
            if (_switch != null)
                _switch.Checked = _checked;
        }
    }
}
