// Stand-in for Android's ChangeBounds transition: its change happens at once.
namespace Android.Transitions
{
    public partial class ChangeBounds : Transition
    {
        /// <summary>
        /// Records nothing here, while the library's ChangeBounds stores the view's bounds.
        /// </summary>
        public override void CaptureStartValues(TransitionValues transitionValues)
        {
        }

        public override void CaptureEndValues(TransitionValues transitionValues)
        {
        }
    }
}
