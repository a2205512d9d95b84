// Stand-in for Glide's GenericTransitionOptions: an animation resource to show the image with.
namespace Com.Bumptech.Glide
{
    public sealed partial class GenericTransitionOptions : TransitionOptions
    {
        public static GenericTransitionOptions With(int viewAnimationId)
        {
            return new GenericTransitionOptions();
        }
    }
}
