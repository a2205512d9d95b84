// Stand-in for Plugin.InAppBilling's CrossInAppBilling: the billing service of the store.
namespace Plugin.InAppBilling
{
    public static partial class CrossInAppBilling
    {
        public static IInAppBilling Current { get; } = new InAppBillingImplementation();
    }
}
