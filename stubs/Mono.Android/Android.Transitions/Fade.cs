// Stand-in for Android's Fade transition: its change happens at once.
namespace Android.Transitions
{
    public partial class Fade : Transition
    {
        /// <summary>
        /// Records nothing here, while the library's Fade stores the view's transition alpha.
        /// </summary>
        public override void CaptureStartValues(TransitionValues transitionValues)
        {
        }

        public override void CaptureEndValues(TransitionValues transitionValues)
        {
        }
    }
}
