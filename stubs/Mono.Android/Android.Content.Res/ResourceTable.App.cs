// Stand-in part of Android's resource system: whether a menu item is shown as an action (its app:showAsAction in
// the menu XML says always or ifRoom).
using System.Linq;

namespace Android.Content.Res
{
    internal sealed partial class ResourceTable
    {
        internal bool ShownAsAction(int itemId)
        {
            return _files.Keys.Where(k => k.StartsWith("menu/"))
                .SelectMany(k => File("menu", k.Substring("menu/".Length)).Root.Descendants())
                .Any(e => e.Name.LocalName == "item"
                    && e.Attribute(AndroidNs + "id") is var id && id != null && IdOf(id.Value) == itemId
                    && e.Attributes().Any(a => a.Name.LocalName == "showAsAction" && (a.Value.Contains("always") || a.Value.Contains("ifRoom"))));
        }
    }
}
