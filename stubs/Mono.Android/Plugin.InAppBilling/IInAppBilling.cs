// Stand-in for Plugin.InAppBilling's IInAppBilling: connect, purchase, disconnect.
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public partial interface IInAppBilling
    {
        Task<bool> ConnectAsync(bool enablePendingPurchases = true);

        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null);

        Task DisconnectAsync();
    }
}
