/*
 * Lists the wallpaper categories in a RecyclerView, shows a pro icon on premium ones and
 * highlights the row whose position matches the selection kept in app settings. Each row's holder
 * handles its own click. It first checks whether the row differs from the stored selection. It
 * then blocks premium picks for users who have not upgraded and have zero coins; otherwise it
 * stores the new position and rebinds the old and new rows. After a 170 ms pause it raises
 * ItemClicked with the outcome.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Syravo.Backdrop;
using Syravo.Core;
using Syravo.Facade;

namespace Syravo.Editor
{
    public class CategoriesAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Positions index straight into this list, so row N shows the Nth entry of
        /// WallpaperTypeHelper.Categories.
        /// </summary>
        private List<WallpaperType> _names;
        public CategoriesAdapter()
        {
            _names = WallpaperTypeHelper.Categories;
        }

        public override int ItemCount => _names.Count;

        /// <summary>
        /// Not cached: each get reads app settings and each set writes them, so the selection is
        /// the persisted SelectedCategory value.
        /// </summary>
        public int SelectedIndex
        {
            get => Auxiliary.AppSettings.RetriveInt(Auxiliary.SettingKeys.SelectedCategory);
            set => Auxiliary.AppSettings.SaveInt(Auxiliary.SettingKeys.SelectedCategory, value);
        }

        /// <summary>
        /// Raised after every click, even when the selection did not change or was blocked.
        /// </summary>
        public event EventHandler<CategoryClickedArgs> ItemClicked;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            CategoriesView view = holder as CategoriesView;
            // Clips the row's children to the layout's outline shape.
            view.Layout.ClipToOutline = true;
            WallpaperType currentItem = _names[position];
            if (WallpaperTypeHelper.IsPremium(currentItem))
            {
                view.ProIcon.Visibility = ViewStates.Visible;
            }
            else
            {
                view.ProIcon.Visibility = ViewStates.Gone;
            }
            // The click handler parses this text back into WallpaperType, so the bound text must
            // stay the enum name.
            view.Textview.Text = currentItem.ToString();
            // Only the row equal to the stored index is marked selected; for example, with stored
            // index 3, only position 3 gets Selected true.
            view.ItemView.Selected = (position == SelectedIndex);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView adds the row itself.
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.category_view, parent, false);
            RelativeLayout layout = view.FindViewById<RelativeLayout>(Resource.Id.category_view);
            TextView textView = view.FindViewById<TextView>(Resource.Id.category_name);
            ImageView proIcon = view.FindViewById<ImageView>(Resource.Id.category_pro_icon);
            // The holder keeps the adapter so its click handler can read and write the selection
            // and raise ItemClicked.
            return new CategoriesView(view, this)
            {
                Layout = layout,
                Textview = textView,
                ProIcon = proIcon
            };
        }

        /// <summary>
        /// Caches a row's views and turns its clicks into selection changes on the owning adapter.
        /// </summary>
        public class CategoriesView : RecyclerView.ViewHolder
        {
            public View mainView;
            public RelativeLayout Layout;
            public TextView Textview;
            public ImageView ProIcon;
            private CategoriesAdapter _adapter;

            public CategoriesView(View view, CategoriesAdapter adapter) : base(view)
            {
                mainView = view;
                _adapter = adapter;
                // Holders are recycled, so the handler reads AdapterPosition at click time instead
                // of a position captured here.
                view.Click += View_Click;
            }

            private async void View_Click(object sender, EventArgs e)
            {
                // Clicks stay off across the await below, so a second tap cannot start another
                // pass until this one ends.
                mainView.Clickable = false;
                // The old index is captured before any change so that row can be rebound as
                // unselected afterwards.
                int selectedIndex = _adapter.SelectedIndex;
                bool changed = false;
                bool noCoinsCase = false;
                bool noCoinsDialogue = false;

                // check if this isnt the same selected category being clicked
                if (selectedIndex != AdapterPosition)
                {
                    // Relies on the bound text being the enum name.
                    Enum.TryParse(Textview.Text, out WallpaperType type);
                    // Check if the selected category is a premium and 
                    // check if the user has no coins if not upgraded
                    // Show dialogue

                    if (!Monetization.UpgradeHelper.HasUpgraded
                        && WallpaperTypeHelper.IsPremium(type)
                        && Monetization.CoinHelper.TotalCoins == 0)
                    {
                        // noCoinsCase blocks the selection change; noCoinsDialogue is only passed
                        // on to listeners.
                        noCoinsCase = true;
                        noCoinsDialogue = true;
                    }

                    if (!noCoinsCase)
                    {
                        // The new index is stored before both rebinds so each row reads the
                        // updated value: with old 2 and click 5, rows 5 and 2 rebind as selected
                        // and unselected.
                        _adapter.SelectedIndex = AdapterPosition;
                        _adapter.NotifyItemChanged(AdapterPosition);
                        _adapter.NotifyItemChanged(selectedIndex);
                        changed = true;
                    }
                }

                // small delay to make it look bit nicer.
                await System.Threading.Tasks.Task.Delay(170);

                // tell the adapter's listeners about the click.
                _adapter.ItemClicked?.Invoke(sender, new CategoryClickedArgs()
                {
                    SelectedCateory = Textview.Text,
                    SelectionChanged = changed,
                    NoCoinsDialogue = noCoinsDialogue
                });

                // Restored only after listeners have run.
                mainView.Clickable = true;
            }
        }
    }

    public class Category
    {
        public bool IsPremium { get; set; }
        public string Name { get; set; }
    }
}
