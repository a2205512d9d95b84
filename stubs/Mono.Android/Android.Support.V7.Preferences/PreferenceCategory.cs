// Stand-in for the support library's PreferenceCategory: a titled header row above its preferences.
using Android.Content;
using Android.Views;

namespace Android.Support.V7.Preferences
{
    public partial class PreferenceCategory : PreferenceGroup
    {
        public PreferenceCategory(Context context) : base(context)
        {
        }

        internal override void CreateView(ViewGroup list)
        {
            CreateRow(list);
            base.CreateView(list);
        }
    }
}
