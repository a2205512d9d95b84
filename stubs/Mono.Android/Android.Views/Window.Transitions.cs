// Stand-in for Android's Window, its activity transitions: held as set; they end at once.
using Android.Transitions;

namespace Android.Views
{
    public partial class Window
    {
        public Transition EnterTransition { get; set; }
        public Transition ExitTransition { get; set; }
        public Transition ReturnTransition { get; set; }
        public Transition SharedElementEnterTransition { get; set; }
    }
}
