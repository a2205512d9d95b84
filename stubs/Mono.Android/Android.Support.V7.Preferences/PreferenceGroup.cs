// Stand-in for the support library's PreferenceGroup: preferences holding preferences, found by key.
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.Preferences
{
    public abstract partial class PreferenceGroup : Preference
    {
        internal readonly List<Preference> Children = new List<Preference>();

        protected PreferenceGroup(Context context) : base(context)
        {
        }

        public int PreferenceCount => Children.Count;

        public Preference FindPreference(string key)
        {
            foreach (var child in Children)
            {
                if (child.Key == key)
                    return child;
                if (child is PreferenceGroup group && group.FindPreference(key) is Preference found)
                    return found;
            }
            return null;
        }

        // The children's rows follow each other in the one list, as Android flattens them.
        internal override void CreateView(ViewGroup list)
        {
            foreach (var child in Children)
                child.CreateView(list);
        }
    }
}
