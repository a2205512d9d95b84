// Stand-in for the Support library's RecyclerView: once it has an adapter and a layout manager, each item's
// view (made and bound by the adapter) is a child; the adapter's change notices re-bind or re-make them.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Support.V7.Widget
{
    public partial class RecyclerView : ViewGroup
    {
        private readonly List<ViewHolder> _holders = new List<ViewHolder>();
        private Adapter _adapter;
        private LayoutManager _layout;

        public RecyclerView(Context context) : base(context)
        {
        }

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void SetAdapter(Adapter adapter)
        {
            _adapter = adapter;
            adapter.Owner = this;
            Populate();
        }

        public void SetLayoutManager(LayoutManager layout)
        {
            _layout = layout;
            Populate();
        }

        /// <summary>
        /// The decoration is dropped in this stub, while Android's RecyclerView keeps it and
        /// applies its item offsets.
        /// </summary>
        public void AddItemDecoration(ItemDecoration decor)
        {
        }

        public int GetChildAdapterPosition(View child)
        {
            return Children.IndexOf(child);
        }

        internal override ViewGroup.LayoutParams GenerateLayoutParams(int width, int height)
        {
            return _layout?.GenerateLayoutParams(width, height) ?? new LayoutParams(width, height);
        }

        internal void Populate()
        {
            if (_adapter == null || _layout == null)
                return;
            RemoveAllViews();
            _holders.Clear();
            // Every item gets its holder made, added as a child and bound in one pass, while
            // Android's RecyclerView makes only as many as its layout manager shows and recycles
            // them.
            for (int i = 0; i < _adapter.ItemCount; i++)
            {
                // The view type is always 0 in this stub, while Android's RecyclerView asks the
                // adapter for each item's view type.
                var holder = _adapter.OnCreateViewHolder(this, 0);
                AddView(holder.ItemView);
                _holders.Add(holder);
                Bind(i);
            }
        }

        internal void Bind(int position)
        {
            if (_layout == null || position < 0 || position >= _holders.Count)
                return;
            _holders[position].AdapterPosition = position;
            _adapter.OnBindViewHolder(_holders[position], position);
        }

        public abstract partial class Adapter : Java.Lang.Object
        {
            internal RecyclerView Owner;

            public abstract int ItemCount { get; }

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public void NotifyItemChanged(int position)
            {
                Owner?.Bind(position);
            }

            public void NotifyDataSetChanged()
            {
                Owner?.Populate();
            }
        }

        public abstract partial class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; set; }

            public int AdapterPosition { get; internal set; } = -1;
        }

        public abstract partial class LayoutManager : Java.Lang.Object
        {
        }

        public abstract partial class ItemDecoration : Java.Lang.Object
        {
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state)
            {
            }
        }

        public partial class State : Java.Lang.Object
        {
        }

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }
}
