/*
 * Shows an on-screen test panel whose buttons call the ad plugin, the in-app purchase helper,
 * Google Play sign-in and leaderboard, and event logging. As the purchase listener, it receives
 * each result through the IGSSInAppPurchases callbacks and prints it. Start shows a banner and
 * subscribes the rewarded-video and sign-in handlers, which only write log lines.
 */
using UnityEngine;

public class exampleScript : MonoBehaviour, IGSSInAppPurchases {

	bool purchaseSuccess = false;
	// Use this for initialization
	void Start () {
		ConsoliAds.onRewardedVideoAdShownEvent += onRewardedVideoAdShown;
		//showing Banner...
		ConsoliPELDERIXUtills.showBanner ();

		//subscribing to Google Play sign-in events...
		GooglePlayCenterWrapper.onSignInSucceededEvent += signinSuccess;
		GooglePlayCenterWrapper.onSignInFailedEvent += signinFail;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// OnGUI can run several times per frame, and GUI.Button returns true only on the click event.
	/// Buttons are laid out as x, y, width, height in pixels: two 150-wide columns at x 10 and 170,
	/// with rows 100 apart.
	/// </summary>
	void OnGUI()
	{

		if(GUI.Button(new Rect(10, 130, 150, 100), "Show Exit Ad"))
		{
			ConsoliPELDERIXUtills.showExitAd ();
		}
		if(GUI.Button(new Rect(10, 230, 150, 100), "Show Rewarded Ad"))
		{
			ConsoliPELDERIXUtills.showRewardedVideo();
		}
		if(GUI.Button(new Rect(10, 330, 150, 100), "Purchase Item"))
		{
			// Passing this as the listener makes PurchaseSuccessful or PurchaseCanceled receive
			// the SKU of the result.
			PELDERIXInAppPurchases.PurchaseItem("com.pelderix.police.sniper.prison.gaurd.removeads",this); 
		}

		if(GUI.Button(new Rect(10, 430, 150, 100), "Login Game Center"))
		{
			GooglePlayCenterWrapper.beginSignIn();
		}

		if(GUI.Button(new Rect(170, 130, 150, 100), "Show Leaderboard"))
		{
			GooglePlayCenterWrapper.showLeaderboard("LEADERBOARD_ID_PLACEHOLDER");
		}
		if(GUI.Button(new Rect(170, 230, 150, 100), "Log Event"))
		{
			ConsoliPELDERIXUtills.logScreen("MainMenu");
		}
		
		if(GUI.Button(new Rect(170, 330, 150, 100), "Show Ad"))
		{
			ConsoliPELDERIXUtills.showAd(3);
		}

		if(GUI.Button(new Rect(170, 430, 150, 100), "Hide Banner"))
		{
			Debug.Log("Hiding Banner.");
			ConsoliPELDERIXUtills.hideBanner();
		}


	}




	public void PurchaseSuccessful(string sku)
	{
		purchaseSuccess = true;

		print ("Purchase Success with SKU::"+sku);


	}
	public void PurchaseCanceled(string sku)
	{
		
		print ("Purchase Cancelled with SKU::"+sku);

		
	}
	public void onRewardedVideoAdShown()
	{
		Debug.Log ("Rewarded Video Ad Shown...");
	}

	public void signinSuccess()
	{
		Debug.Log ("Google Game Center SIgned in Success Client.");
	}
	public void signinFail()
	{
		Debug.Log ("Google Game Center SIgned in FAIL Client.");
	}


}
