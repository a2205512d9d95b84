// Stand-in for the support library's PreferenceFragmentCompat: a fragment showing preference XML (xml/) as a
// list of rows; a tap on a preference with android:fragment asks the activity to open that fragment.
using System.Linq;
using System.Xml.Linq;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Preferences
{
    public abstract partial class PreferenceFragmentCompat : Android.Support.V4.App.Fragment
    {
        public PreferenceScreen PreferenceScreen { get; private set; }

        public abstract void OnCreatePreferences(Bundle savedInstanceState, string rootKey);

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // rootKey is always null in this stub, while the real fragment passes the root key
            // taken from its arguments.
            OnCreatePreferences(savedInstanceState, null);
        }

        public void AddPreferencesFromResource(int preferencesResId)
        {
            var table = Context.Resources.Table;
            var screen = (PreferenceScreen)Inflate(table.File("xml", preferencesResId).Root, table);
            if (PreferenceScreen == null)
                PreferenceScreen = screen;
            else
                PreferenceScreen.Children.AddRange(screen.Children);
        }

        private Preference Inflate(XElement element, ResourceTable table)
        {
            string tag = element.Name.LocalName;
            var type = typeof(Preference).Assembly.GetType("Android.Support.V7.Preferences." + tag.Substring(tag.LastIndexOf('.') + 1));
            var preference = (Preference)System.Activator.CreateInstance(type, Context);
            string Raw(string name) => (string)element.Attribute(ResourceTable.AndroidNs + name);
            string Attr(string name) => table.Text(Raw(name));
            string[] Array(string name) => table.Value("array", Raw(name).Split('/')[1]).Elements("item").Select(i => table.Text(i.Value)).ToArray();
            preference.Key = Attr("key");
            preference.Title = Attr("title");
            preference.Summary = Attr("summary");
            preference.DefaultValue = Attr("defaultValue");
            preference.FragmentName = Attr("fragment");
            preference.Host = this;
            if (preference is ListPreference list)
            {
                list.Entries = Array("entries");
                list.EntryValues = Array("entryValues");
            }
            if (preference is PreferenceGroup group)
                foreach (var child in element.Elements())
                    group.Children.Add(Inflate(child, table));
            preference.SetInitialValue();
            return preference;
        }

        public Preference FindPreference(string key)
        {
            return PreferenceScreen?.FindPreference(key);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The rows go into a vertical LinearLayout in this stub, while the real fragment lists
            // them in a RecyclerView.
            var list = new LinearLayout(Context) { Orientation = Orientation.Vertical, Id = Context.Resources.Table.Number("id", "list") };
            list.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            PreferenceScreen?.CreateView(list);
            return list;
        }

        internal bool OnPreferenceTreeClick(Preference preference)
        {
            if (preference.FragmentName != null && Activity is IOnPreferenceStartFragmentCallback callback)
                return callback.OnPreferenceStartFragment(this, preference);
            return false;
        }

        public partial interface IOnPreferenceStartFragmentCallback
        {
            bool OnPreferenceStartFragment(PreferenceFragmentCompat caller, Preference pref);
        }
    }
}
