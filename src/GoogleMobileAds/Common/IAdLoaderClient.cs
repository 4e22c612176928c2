/*
 * Internal ad loader contract: LoadAd takes an AdRequest, and events report either a failure or a
 * loaded custom native template ad.
 */
using System;

namespace GoogleMobileAds.Common
{
    internal interface IAdLoaderClient {
        // Methods
        void LoadAd(GoogleMobileAds.Api.AdRequest request);
        
        // Events
        event System.EventHandler<GoogleMobileAds.Api.AdFailedToLoadEventArgs> OnAdFailedToLoad;
        
        event System.EventHandler<GoogleMobileAds.Api.CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
    }
}
