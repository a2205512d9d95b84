/*
 * Adds spacing around the cells of the recents grid. Every item gets the gap on its top and right.
 * Only the last adapter position, which is the trailing placeholder, also gets a bottom inset, and
 * its size depends on the column it lands in and on whether the device has soft navigation keys.
 */
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Syravo.Auxiliary;
using Syravo.Core;

namespace Syravo
{
    public class RecentViewDecorator : RecyclerView.ItemDecoration
    {
        private const int BaseMargin = 16;
        private readonly int _space, _maxLenght , _viewHeight;
        
        public RecentViewDecorator(int space , int maxLenght , int height)
        {
            _space = space;
            _maxLenght = maxLenght;
            _viewHeight = height;
        }

        public override void GetItemOffsets(Rect outRect , View view , RecyclerView parent , RecyclerView.State state)
        {
            outRect.Top = _space; 
            outRect.Right = _space;

            // maxLenght is the item count, so this matches only the last position.
            if (parent.GetChildAdapterPosition(view) != _maxLenght-1) 
                return;

            var navigationBarHeight = 0;
            var hasSoftKeys = ViewBoundInfos.HasSoftKeys(view.Context);
            
            if (hasSoftKeys)
                navigationBarHeight += ViewBoundInfos.NavigationBarHeight(view.Context);

            // In the first column the navigation bar height is replaced: with soft keys the inset
            // is one cell plus a gap, otherwise one cell less 34 dp, e.g. 917 - 68 = 849 px. In
            // the second column the inset is the navigation bar height, if any, plus 34 dp.
            if (((StaggeredGridLayoutManager.LayoutParams) view.LayoutParameters).SpanIndex == 0)
            {
                var baseLinearMargin = Utility.DipToPixel(view.Context, 34);
                navigationBarHeight = hasSoftKeys ? _viewHeight + _space : _viewHeight - (baseLinearMargin);
            }
            else
            {
                var baseLinearMargin = Utility.DipToPixel(view.Context, 34);
                navigationBarHeight += baseLinearMargin;
            }
            
            outRect.Bottom = navigationBarHeight;
        }

    }
}
