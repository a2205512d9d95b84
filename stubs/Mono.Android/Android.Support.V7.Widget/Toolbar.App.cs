// Stand-in for the Support library's Toolbar, its action views: an ActionMenuView child holding one view per menu
// item shown as an action (app:showAsAction always or ifRoom), in menu order, 48dp square, with the item's id; a tap
// selects it.
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    public partial class Toolbar
    {
        private ActionMenuView _actionMenuView;

        internal void ShowActions(Activity activity, Menu menu)
        {
            if (_actionMenuView == null)
            {
                _actionMenuView = new ActionMenuView(Context);
                AddView(_actionMenuView, new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent));
            }
            _actionMenuView.RemoveAllViews();
            int size = (int)(48 * Resources.DisplayMetrics.Density);
            foreach (var item in menu.Items.Where(i => Resources.Table.ShownAsAction(i.ItemId)))
            {
                var view = new TextView(Context) { Id = item.ItemId, Text = item.Title };
                view.Click += (s, e) => activity.OnOptionsItemSelected(item);
                _actionMenuView.AddView(view, new LinearLayout.LayoutParams(size, size));
            }
        }
    }
}
