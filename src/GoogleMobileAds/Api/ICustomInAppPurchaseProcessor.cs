/*
 * Contract for a handler that processes a custom in-app purchase.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchaseProcessor {
        // Methods
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
