/*
 * A completed purchase result with a product ID and a call to finish it.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult {
        // Methods
        void FinishPurchase();
        
        // Properties
        string ProductId { get; }
    }
}
