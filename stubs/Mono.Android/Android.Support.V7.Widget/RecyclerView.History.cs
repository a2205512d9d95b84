// Stand-in for the Support library's RecyclerView (History's part): whether its size is fixed; a layout manager
// makes its items' layout params; an adapter hears of a recycled holder (Xamarin's erased signature; nothing
// is recycled here).
namespace Android.Support.V7.Widget
{
    public partial class RecyclerView
    {
        public bool HasFixedSize { get; set; }

        public abstract partial class Adapter
        {
            public virtual void OnViewRecycled(Java.Lang.Object holder)
            {
            }
        }

        public abstract partial class LayoutManager
        {
            internal virtual LayoutParams GenerateLayoutParams(int width, int height)
            {
                return new LayoutParams(width, height);
            }
        }
    }
}
