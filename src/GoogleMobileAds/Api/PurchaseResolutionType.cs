/*
 * Purchase outcomes, numbered from Failure at zero to InvalidProduct at three.
 */
namespace GoogleMobileAds.Api
{
    public enum PurchaseResolutionType {
        Failure = 0,
        Success = 1,
        Cancelled = 2,
        InvalidProduct = 3,
    }
}
