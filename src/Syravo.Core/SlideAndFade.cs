/*
 * Transition set that slides views in from the given edge, bottom by default, while fading them,
 * with both running at once.
 */
using Android.Transitions;
using Android.Views;

namespace Syravo.Core
{
    public class SlideAndFade : TransitionSet
    {
		public SlideAndFade(GravityFlags gravityFlag = GravityFlags.Bottom)
		{
			SetOrdering(TransitionOrdering.Together);
			Slide slide = new Slide
			{
				SlideEdge = gravityFlag
			};
			AddTransition(slide);
			AddTransition(new Fade());

		}

	}
}
