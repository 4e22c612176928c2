// Stand-ins for three GoogleMobileAds.Api types of the mobile ads SDK, declared only so that
// src/GoogleMobileAds/Common/IAdLoaderClient.cs compiles; nothing here loads ads.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }
}
