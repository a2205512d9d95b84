// Stand-in for Plugin.InAppBilling's store billing: it connects, and every purchase answers "not purchased" (null)
// unless a test sets AnswersPurchased.
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public partial class InAppBillingImplementation : IInAppBilling
    {
        // Stand-in only: set by a test to make purchases go through. Nothing else sets it.
        public static bool AnswersPurchased { get; set; }

        public Task<bool> ConnectAsync(bool enablePendingPurchases = true)
        {
            return Task.FromResult(true);
        }

        public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, string obfuscatedAccountId = null, string obfuscatedProfileId = null)
        {
            // Arguments are ignored; the real plugin runs the store's purchase flow.
            return Task.FromResult(AnswersPurchased ? new InAppBillingPurchase() : null);
        }

        public Task DisconnectAsync()
        {
            return Task.CompletedTask;
        }
    }
}
