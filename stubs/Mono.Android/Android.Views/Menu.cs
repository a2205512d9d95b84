// Stand-in for Android's options menu: the items a MenuInflater put in.
using System.Collections.Generic;
using System.Linq;

namespace Android.Views
{
    internal sealed partial class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<Item> Items = new List<Item>();

        /// <summary>
        /// Searches only top-level items, unlike Android, which also searches sub-menus.
        /// </summary>
        public IMenuItem FindItem(int id)
        {
            return Items.FirstOrDefault(i => i.ItemId == id);
        }

        public IMenuItem GetItem(int index)
        {
            return Items[index];
        }

        public int Size()
        {
            return Items.Count;
        }

        internal sealed partial class Item : Java.Lang.Object, IMenuItem
        {
            internal string Title;

            public int ItemId { get; internal set; }
            public bool IsVisible { get; private set; } = true;

            public IMenuItem SetVisible(bool visible)
            {
                IsVisible = visible;
                return this;
            }
        }
    }
}
