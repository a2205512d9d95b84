// Stand-in for Plugin.InAppBilling's ItemType.
namespace Plugin.InAppBilling
{
    public enum ItemType
    {
        InAppPurchase
    }
}
