// Stand-in for Android's ChangeTransform transition: its change happens at once.
namespace Android.Transitions
{
    public partial class ChangeTransform : Transition
    {
        /// <summary>
        /// Records nothing here, while the library's ChangeTransform stores the view's scale,
        /// rotation and translation.
        /// </summary>
        public override void CaptureStartValues(TransitionValues transitionValues)
        {
        }

        public override void CaptureEndValues(TransitionValues transitionValues)
        {
        }
    }
}
