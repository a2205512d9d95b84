// Stand-in for Android's View (the graphics part): its outline provider and property animator.
namespace Android.Views
{
    public partial class View
    {
        public ViewOutlineProvider OutlineProvider { get; set; }

        public ViewPropertyAnimator Animate()
        {
            return new ViewPropertyAnimator(this);
        }
    }
}
