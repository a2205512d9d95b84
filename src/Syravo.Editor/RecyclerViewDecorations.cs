/*
 * Item decorations that space RecyclerView items by a fixed pixel amount given to the constructor:
 * one pads all sides of every grid item, the other spaces a horizontal row.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;

namespace Syravo.Editor
{


    public class GridRecyclerViewDecor : RecyclerView.ItemDecoration
    {
        private readonly int _space;

        public GridRecyclerViewDecor(int space)
        {
            _space = space;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            outRect.Right = _space;
            outRect.Left = _space;

            outRect.Top = _space;
            outRect.Bottom = _space;
        }
    }

    public class HorizontalRecyclerViewDecor : RecyclerView.ItemDecoration
    {

        private readonly int _space;

        public HorizontalRecyclerViewDecor(int space)
        {
            _space = space;
        }
        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            // Only the first item gets a left gap, and every item gets a right gap, so with space
            // 8 the row has 8 px at each end and 8 px between neighbours.
            if (parent.GetChildAdapterPosition(view) == 0)
            {
                outRect.Left = _space;
            }


            outRect.Right = _space;

        }
    }
}
