// Stand-in for Android's ChangeImageTransform transition: its change happens at once.
namespace Android.Transitions
{
    public partial class ChangeImageTransform : Transition
    {
        /// <summary>
        /// Records nothing here, while the library's ChangeImageTransform stores the image's bounds
        /// and matrix.
        /// </summary>
        public override void CaptureStartValues(TransitionValues transitionValues)
        {
        }

        public override void CaptureEndValues(TransitionValues transitionValues)
        {
        }
    }
}
