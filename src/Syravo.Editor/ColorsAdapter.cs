/*
 * Shows a list of StupColor values as bubbles, each painted through a foreground ColorDrawable.
 * The selected bubble is drawn 1.4 times as wide as the others. Selection starts at -1, meaning
 * none. A click only acts while SelectionEnabled is true; it then goes through
 * ChangeItemSelection, whose SelectedIndex setter raises ItemSelectionChanged before both affected
 * rows rebind. ChangeItem swaps a single colour, and RefreshEverything swaps the whole list.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Views;
using Syravo.Auxiliary;
using Syravo.Core.Models;

namespace Syravo.Editor
{
    public class ColorsAdapter : RecyclerView.Adapter
    {
        private List<StupColor> _colors;
        private Context _context;
        private Android.Graphics.Drawables.GradientDrawable _forgroundDrawable;
        /// <summary>
        /// -1 means no selection; then no position matches and every bubble binds at normal width.
        /// </summary>
        private int _selectedIndex = -1;
        private readonly int _normal;
        private readonly int _selected;

        public ColorsAdapter(Context context, List<StupColor> colors)
        {
            _context = context;
            _colors = colors;

            _normal = (int)_context.Resources.GetDimension(Resource.Dimension.color_bubble_size);
            // For example, a 40 px bubble becomes 56 px wide when selected, since 40 × 1.4 = 56.
            _selected = (int)(_normal * 1.4f);

            CreateSelectionDrawable();
        }

        public override int ItemCount => _colors.Count;

        public int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                // Setting the current value raises no event.
                if (value != _selectedIndex)
                {
                    _selectedIndex = value;
                    // -1 yields a default StupColor; any other value indexes the list directly and
                    // must be in range.
                    StupColor newColor = (_selectedIndex == -1) ?
                    new StupColor() : _colors[value];
                    ItemSelectionChanged?.Invoke(this, new ColorSelectionChangedArgs()
                    {
                        NewIndex = value,
                        SelectedColor = newColor
                    });
                }
            }
        }

        /// <summary>
        /// Defaults to false, so clicks are ignored until a caller enables it.
        /// </summary>
        public bool SelectionEnabled { get; set; }

        public event EventHandler<ColorSelectionChangedArgs> ItemSelectionChanged;

        public void ChangeItem(StupColor item, int index)
        {
            // Only that row rebinds; the selection index is left unchanged.
            _colors[index] = item;
            this.NotifyItemChanged(index);
        }

        public void ChangeItemSelection(int newPos)
        {
            int oldPos = SelectedIndex;
            if (oldPos != newPos)
            {
                // The setter raises ItemSelectionChanged before the rows rebind: with old 1 and
                // new 4, row 4 widens and row 1 shrinks.
                SelectedIndex = newPos;
                NotifyItemChanged(newPos);
                NotifyItemChanged(oldPos);
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as ColorView;
            StupColor currentColor = _colors[position];
            vh.mainView.Foreground = new ColorDrawable(currentColor.Color);
            // Reuses the holder's existing params and assigns them back so the new width takes
            // effect.
            RecyclerView.LayoutParams _params = (RecyclerView.LayoutParams)vh.mainView.LayoutParameters;

            if (position == SelectedIndex)
            {
                _params.Width = _selected;
                vh.mainView.LayoutParameters = _params;
            }
            else
            {
                _params.Width = _normal;
                vh.mainView.LayoutParameters = _params;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.color_view, parent, false);
            return new ColorView(view, this);
        }

        public void RefreshEverything(List<StupColor> newColors)
        {
            // Clear empties the old list object itself, so other holders of it see it empty; the
            // selection index is not reset.
            _colors.Clear();
            _colors = newColors;
            NotifyDataSetChanged();
        }

        private void CreateSelectionDrawable()
        {
            _forgroundDrawable = new GradientDrawable();
            // A radius of half the bubble size, using integer division, rounds the ends fully: 40
            // gives 20.
            _forgroundDrawable.SetCornerRadius(_normal / 2);
            var accentColor = new Color(_context.GetColor(Resource.Color.accent));
            _forgroundDrawable.SetStroke(Utility.DipToPixel(_context, 2), accentColor);
        }

        public class ColorView : RecyclerView.ViewHolder
        {
            public View mainView;
            private ColorsAdapter _adapter;

            public ColorView(View view, ColorsAdapter adapter) : base(view)
            {
                mainView = view;
                _adapter = adapter;
                mainView.Click += View_Click;
            }

            private void View_Click(object sender, EventArgs e)
            {
                // When selection is disabled it returns before touching clickability.
                if (!_adapter.SelectionEnabled) { return; }
                mainView.Clickable = false;
                _adapter.ChangeItemSelection(AdapterPosition);
                mainView.Clickable = true;
            }
        }
    }
}
