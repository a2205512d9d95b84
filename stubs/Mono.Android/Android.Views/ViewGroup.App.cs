// Stand-in for Android's ViewGroup, its child count.
namespace Android.Views
{
    public abstract partial class ViewGroup
    {
        public int ChildCount => Children.Count;
    }
}
