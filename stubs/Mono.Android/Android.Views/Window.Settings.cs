// Stand-in for Android's Window (the settings part): whether enter transitions may overlap the exit ones.
namespace Android.Views
{
    public partial class Window
    {
        public bool AllowEnterTransitionOverlap { get; set; }
    }
}
