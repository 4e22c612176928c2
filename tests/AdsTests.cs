/*
 * Clicks each button on the AdsTest screen by its pixel position and reads the captured log for
 * the ad, purchase and sign-in calls they lead to, expecting the purchase to be cancelled and the
 * sign-in to fail.
 */
using Xunit;
using static Play;

public class AdsTests
{
	[Fact]
	public void AdsTestScreenButtonsReachTheAdPurchaseAndSignInWrappers()
	{
		Start("AdsTest");
		Do("wait 0.1");
		Assert.Contains("[ads] showBanner", Log);
		// There are eight buttons in two columns, at x 85 and x 245, and each column is clicked at
		// y 460, 360, 260 and 160.
		Do("click 85 460", "click 85 360", "click 85 260", "click 85 160", "click 245 460", "click 245 360", "click 245 260", "click 245 160");
		Assert.Contains("[ads] showExitAd", Log);
		Assert.Contains("Rewarded Video Ad Shown...", Log);
		Assert.Contains("Purchase Cancelled with SKU::com.pelderix.police.sniper.prison.gaurd.removeads", Log);
		Assert.DoesNotContain("Purchase Success", Log);
		Assert.Contains("Google Game Center SIgned in FAIL Client.", Log);
		Assert.DoesNotContain("Success Client", Log);
		Assert.Contains("[sign-in] showLeaderboard LEADERBOARD_ID_PLACEHOLDER", Log);
		Assert.Contains("[ads] logScreen MainMenu", Log);
		Assert.Contains("[ads] showAd 3", Log);
		Assert.Contains("Hiding Banner.", Log);
		Assert.Contains("[ads] hideBanner", Log);
	}
}
