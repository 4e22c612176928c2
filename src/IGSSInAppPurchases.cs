/// <summary>
/// In-app purchase callbacks.
/// </summary>
public interface IGSSInAppPurchases
{
	/// <summary>
	/// Each callback gets the sku, so one handler serves every product.
	/// </summary>
	void PurchaseSuccessful(string sku);
	void PurchaseCanceled(string sku);
}
