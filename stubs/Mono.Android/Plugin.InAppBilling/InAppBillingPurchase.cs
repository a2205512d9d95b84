// Stand-in for Plugin.InAppBilling's InAppBillingPurchase: a purchase the store confirmed.
namespace Plugin.InAppBilling
{
    public partial class InAppBillingPurchase
    {
    }
}
