// Stand-in for the Support library's StaggeredGridLayoutManager: items in spans (columns); nothing is laid out,
// so an item's span index stays 0. Its items get its LayoutParams.
namespace Android.Support.V7.Widget
{
    public partial class StaggeredGridLayoutManager : RecyclerView.LayoutManager
    {
        /// <summary>
        /// The span count and orientation are ignored here, while the library places items into
        /// that many spans.
        /// </summary>
        public StaggeredGridLayoutManager(int spanCount, int orientation)
        {
        }

        internal override RecyclerView.LayoutParams GenerateLayoutParams(int width, int height)
        {
            return new LayoutParams(width, height);
        }

        public partial class LayoutParams : RecyclerView.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }

            public int SpanIndex { get; }
        }
    }
}
