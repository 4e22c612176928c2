/*
 * Contract that validates SKUs, handles completed purchase results and supplies an Android public
 * key.
 */
namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor {
        // Methods
        void ProcessCompletedInAppPurchase(GoogleMobileAds.Api.IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);
        
        // Properties
        string AndroidPublicKey { get; }
    }
}
