// Stand-in for Android's Slide transition: its change happens at once.
using Android.Views;

namespace Android.Transitions
{
    public partial class Slide : Transition
    {
        public Slide()
        {
        }

        public Slide(GravityFlags slideEdge)
        {
            SlideEdge = slideEdge;
        }

        public GravityFlags SlideEdge { get; set; }

        /// <summary>
        /// Nothing is captured in this stub, while Android's Slide records each view's values.
        /// </summary>
        public override void CaptureStartValues(TransitionValues transitionValues)
        {
        }

        public override void CaptureEndValues(TransitionValues transitionValues)
        {
        }
    }
}
