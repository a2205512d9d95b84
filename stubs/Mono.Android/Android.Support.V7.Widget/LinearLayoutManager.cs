// Stand-in for the Support library's LinearLayoutManager: items in a row or a column (nothing is laid out).
using Android.Content;

namespace Android.Support.V7.Widget
{
    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        /// <summary>
        /// Orientation and reverseLayout are ignored here, while the library lays items out by
        /// them.
        /// </summary>
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
        }
    }
}
