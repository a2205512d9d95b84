// Stand-in for Android's ViewGroup (the Editor's part): whether the group takes a touch from its children.
namespace Android.Views
{
    public abstract partial class ViewGroup
    {
        public virtual bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }
    }
}
