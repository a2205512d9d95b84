// Stand-in for Android's Activity (the settings part): its title.
namespace Android.App
{
    public partial class Activity
    {
        /// <summary>
        /// Only stored here; Android's setter also shows it as the window title.
        /// </summary>
        public string Title { get; set; }
    }
}
