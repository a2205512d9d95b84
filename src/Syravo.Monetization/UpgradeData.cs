/*
 * The static constructor builds a fixed list of three premium benefits, each an icon drawable, a
 * title and a detail line, and exposes it through the static ProItems field.
 */
using System.Collections.Generic;

namespace Syravo.Monetization
{
    public class UpgradeData
    {
        /// <summary>
        /// Filled the first time the class is used; as a public mutable field, any caller can
        /// change or replace the list.
        /// </summary>
        public static List<ProList> ProItems;

        static UpgradeData()
        {
            var items = new List<ProList>();
            items.Add(new ProList
            {
                Icon = Resource.Drawable.ic_unlock,
                Title = "Unlimited access",
                Details = "Unlimited access to all current and future premium features"
            });
            items.Add(new ProList
            {
                Icon = Resource.Drawable.ic_block,
                Title = "Ad free experince",
                Details = "Get a clean experience on Syravo Screens"
            });
            items.Add(new ProList
            {
                Icon = Resource.Drawable.ic_support,
                Title = "Support the developer",
                Details = "By upgrading you are supporting the developer"
            });
            ProItems = items;
        }
    }
}
