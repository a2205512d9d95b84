// Stand-in for Android's Activity, its postponed enter transition: transitions end at once, so postponing
// and starting it change nothing on the screen.
namespace Android.App
{
    public partial class Activity
    {
        /// <summary>
        /// Does nothing here; Android holds the enter transition until
        /// StartPostponedEnterTransition is called.
        /// </summary>
        public void PostponeEnterTransition()
        {
        }

        public void StartPostponedEnterTransition()
        {
        }
    }
}
