// Stand-in for Android's TransitionValues: a view and the values a transition captured for it.
using System.Collections.Generic;
using Android.Views;

namespace Android.Transitions
{
    public partial class TransitionValues : Java.Lang.Object
    {
        public View View { get; set; }

        public IDictionary<string, Java.Lang.Object> Values { get; set; } = new Dictionary<string, Java.Lang.Object>();
    }
}
