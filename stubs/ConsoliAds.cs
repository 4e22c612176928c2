// Stand-ins for the ad SDK (ConsoliAds and its ConsoliPELDERIXUtills wrapper), the in-app purchase
// wrapper and the Google Play sign-in wrapper. There is no ad, store or sign-in service here: each
// logs what it was asked. Purchases always answer unpaid and sign-in always fails.
using System;
using UnityEngine;

public class ConsoliAds : MonoBehaviour
{
	public static ConsoliAds Instance;
	public static event Action onRewardedVideoAdShownEvent;

	/// <summary>
	/// Set in the scene, as the SDK's inspector fields are.
	/// </summary>
	public string rateUsURL = "", moreFunURL = "";

	void Awake() { Instance = this; }

	public void LogScreen(string screenName) { Debug.Log("[ads] LogScreen " + screenName); }
	public string RateUsURL() { return rateUsURL; }
	public string MoreFunURL() { return moreFunURL; }

	internal static void RewardedVideoShown()
	{
		if (onRewardedVideoAdShownEvent != null) onRewardedVideoAdShownEvent();
	}
}

public static class ConsoliPELDERIXUtills
{
	public static void showBanner() { Debug.Log("[ads] showBanner"); }
	public static void hideBanner() { Debug.Log("[ads] hideBanner"); }
	public static void showAd(int sceneIndex) { Debug.Log("[ads] showAd " + sceneIndex); }
	public static void showExitAd() { Debug.Log("[ads] showExitAd"); }
	public static void logScreen(string screenName) { Debug.Log("[ads] logScreen " + screenName); }

	public static void showRewardedVideo()
	{
		Debug.Log("[ads] showRewardedVideo");
		ConsoliAds.RewardedVideoShown();
	}
}

public static class PELDERIXInAppPurchases
{
	/// <summary>
	/// No store here, so every purchase comes back cancelled.
	/// </summary>
	public static void PurchaseItem(string sku, IGSSInAppPurchases listener)
	{
		Debug.Log("[store] PurchaseItem " + sku);
		listener.PurchaseCanceled(sku);
	}
}

public static class GooglePlayCenterWrapper
{
	public static event Action onSignInSucceededEvent;
	public static event Action onSignInFailedEvent;

	/// <summary>
	/// No sign-in service here, so signing in always fails.
	/// </summary>
	public static void beginSignIn()
	{
		Debug.Log("[sign-in] beginSignIn");
		if (onSignInFailedEvent != null) onSignInFailedEvent();
	}

	public static void showLeaderboard(string leaderboardId) { Debug.Log("[sign-in] showLeaderboard " + leaderboardId); }
}
