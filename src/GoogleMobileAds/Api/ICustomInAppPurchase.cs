/*
 * A purchase, identified by product ID, that accepts a recorded resolution outcome.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase {
        // Methods
        void RecordResolution(GoogleMobileAds.Api.PurchaseResolutionType resolution);
        
        // Properties
        string ProductId { get; }
    }
}
