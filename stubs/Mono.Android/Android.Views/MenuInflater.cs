// Stand-in for Android's MenuInflater: menu items from the app's embedded menu XML.
using System.Linq;
using Android.Content;

namespace Android.Views
{
    public partial class MenuInflater : Java.Lang.Object
    {
        private readonly Context _context;

        internal MenuInflater(Context context)
        {
            _context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var table = _context.Resources.Table;
            var ns = Android.Content.Res.ResourceTable.AndroidNs;
            // Items at every depth, submenus included, go flat into the one menu, while Android
            // builds a submenu for each nested menu.
            foreach (var item in table.File("menu", menuRes).Root.Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var added = new Menu.Item
                {
                    ItemId = item.Attribute(ns + "id") is var id && id != null ? table.IdOf(id.Value) : View.NoId,
                    Title = item.Attribute(ns + "title") is var title && title != null ? table.Text(title.Value) : null
                };
                if ((string)item.Attribute(ns + "visible") == "false")
                    added.SetVisible(false);
                ((Menu)menu).Items.Add(added);
            }
        }
    }
}
