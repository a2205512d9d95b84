/*
 * Shared-element transition that moves the preview image along an arc while also animating its
 * transform and image matrix.
 */
using Android.Content;
using Android.Transitions;
using Android.Util;

namespace Syravo.Preview
{
    public class PreviewImageSharedTransition : TransitionSet
    {
        public PreviewImageSharedTransition(Context context, IAttributeSet attributeSet)
        {
            // Together makes all three transitions run at once rather than one after another.
            this.SetOrdering(TransitionOrdering.Together);
            this.AddTransition(new ChangeBounds
            {
                PathMotion = new ArcMotion { }
            })
                .AddTransition(new ChangeTransform())
            .AddTransition(new ChangeImageTransform())
            ;
        }

    }
}
