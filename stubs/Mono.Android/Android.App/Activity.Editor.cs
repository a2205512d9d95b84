// Stand-in for Android's Activity (the Editor's part): its window being attached to and detached from the screen.
namespace Android.App
{
    public partial class Activity
    {
        public virtual void OnAttachedToWindow()
        {
        }

        public virtual void OnDetachedFromWindow()
        {
        }
    }
}
