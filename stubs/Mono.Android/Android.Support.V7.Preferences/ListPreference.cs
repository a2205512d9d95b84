// Stand-in for the support library's ListPreference: a string setting chosen from entries (values arrays);
// a tap opens a dialog listing them (#select_dialog_listview); the chosen value goes to PreferenceChange and is kept if accepted.
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Preferences
{
    public partial class ListPreference : Preference
    {
        internal string[] Entries, EntryValues;
        internal string Value;

        public ListPreference(Context context) : base(context)
        {
        }

        internal override void SetInitialValue()
        {
            SetValue(SharedPreferences.GetString(Key, DefaultValue));
        }

        private void SetValue(string value)
        {
            Value = value;
            SharedPreferences.Edit().PutString(Key, value).Commit();
        }

        internal override void OnClick()
        {
            var dialog = new Dialog(Context);
            dialog.Frame.AddView(new TextView(Context) { Text = Title });
            var list = new LinearLayout(Context) { Orientation = Orientation.Vertical, Id = Context.Resources.Table.Number("id", "select_dialog_listview") };
            // EntryValues must be set and at least as long as Entries. This stub has no check,
            // unlike Android's ListPreference, which throws IllegalStateException when either
            // array is missing.
            for (int i = 0; i < Entries.Length; i++)
            {
                string value = EntryValues[i];
                var item = new RadioButton(Context) { Text = Entries[i], Checked = value == Value };
                item.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int)(48 * Context.Resources.DisplayMetrics.Density));
                item.Click += (s, e) =>
                {
                    dialog.Dismiss();
                    if (CallChangeListener(value))
                        SetValue(value);
                };
                list.AddView(item);
            }
            dialog.Frame.AddView(list);
            dialog.Show();
        }
    }
}
