/*
 * One row of the Pro list on the upgrade screen: an icon drawable id, a title and a details text.
 */
namespace Syravo.Monetization
{
    public class ProList
    {
        public int Icon { get; set; }
        public string Title { get; set; }
        public string Details { get; set; }
    }
}
